/*
 * Sets up the main entry screen: reveals it from black, switches GameManager to Entry, resets game
 * state, shows the entry UI, lifts any pause and moves the player to the start. On the first entry
 * after EntryLoadManager, it delays the entry music by 3 s and clears the
 * BaseSpawnCubeManager.instant flag after 0.5 s.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;
using brilerel;

public class GameMainEntryStateManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (EntryLoadManager.FirstEntry)
        {
            // Cleared at once, so a later return to this scene plays the music right away.
            EntryLoadManager.FirstEntry = false;
            AsyncUtil.Delay(0.5f, AfterFirstEntry);
            AsyncUtil.Delay(3f,MonoSingletion<MusicManager>.Instance.PlayEntryMusic);
        }
        else
        {
            MonoSingletion<MusicManager>.Instance.PlayEntryMusic();
        }
        FadeInOut.Instance.FadeOut(false);
        MonoSingletion<GameManager>.Instance.GameState = GameState.Entry;
        GameUtil.Reset();
        MonoSingletion<UIManager>.Instance.ShowMainEntry();

        MonoSingletion<PauseManager>.Instance.NoPauseForce(); 

        GameUtil.ToStartPos();
    }

    void AfterFirstEntry()
    {
        BaseSpawnCubeManager.instant = false;
    }
}

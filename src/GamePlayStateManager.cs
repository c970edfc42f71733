/*
 * Starts a run each time the object is enabled. It resets the player and game state, shows the
 * gameplay UI, sets GameManager to Playing, reveals the screen from black, lifts any pause, starts
 * the main music and resets the score, record and heat data. It then sends the player moving up,
 * empties the object pool and the holder, and starts two 2-second timers: one blocks swipe-dash
 * input, the other hides _CleanArea.
 */
using _11SkyLegend.Scripts.Gameplay.game.interact.strat;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using DranoVel;
using brilerel;
using UnityEngine;

public class GamePlayStateManager : MonoBehaviour
{
    public GameObject _CleanArea;


    private void OnEnable()
    {
        GameUtil.ToStartPos();
        GameUtil.Reset();

        MonoSingletion<UIManager>.Instance.ShowGamePlayUI();

        MonoSingletion<GameManager>.Instance.GameState = GameState.Playing;
        FadeInOut.Instance.FadeOut(false);

        MonoSingletion<PauseManager>.Instance.NoPauseForce();

        MonoSingletion<MusicManager>.Instance.PlayMainMusic();

        CurrentPlayRecordManager.instance.Reset();

        MonoSingletion<RoundScoreManager>.Instance.init();

        HeatScoreUIManager.Instance.Clean();

        GameUtil.GetPlayer().GetComponent<SpriteActManager>().Move(Vector2.up);
        MonoSingletion<ObjectPool>.Instance.Clear();
        GameUtil.GetHolder().GetComponent<ObjectHolder>().Clean();
        // Both timers last 2 s and run side by side, so input returns at about the moment
        // _CleanArea is hidden.
        ShortDisableInteract();
        CleanArea();
    }
    private void CleanArea()
    {
        AsyncUtil.Delay(2, () =>
        {
            _CleanArea.SetActive(false);
        });
    }

    private static void ShortDisableInteract()
    {
        SwipeDashStrat.interact_disable = true;
        AsyncUtil.Delay(2, () =>
        {
            SwipeDashStrat.interact_disable = false;
        });
    }

    // Update is called once per frame
    void Update()
    {
    }


}

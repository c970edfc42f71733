using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <summary>
/// Each frame, sets buttonGo active exactly when UserSettingManager reports diceEnable, so the
/// button follows the setting without events.
/// </summary>
public class DiceUIShow : MonoBehaviour
{
    public GameObject buttonGo;
    private void Start()
    {
    }

    private void Update()
    {
        if (MonoSingletion<UserSettingManager>.Instance.diceEnable)
        {
            buttonGo.SetActive(true);
        }
        else
        { 
            buttonGo.SetActive(false);
        }
    }
}

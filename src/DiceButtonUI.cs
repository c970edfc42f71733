using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <summary>
/// Button text: the localized string 600012 when dice are enabled in user settings. Otherwise,
/// ConsumeCoinController's diceNeed followed by localized string 600013.
/// </summary>
public class DiceButtonUI : BaseTxtUpdateShow
{
    private void Start()
    {
    }
    protected override string GetStr()
    {
        if (MonoSingletion<UserSettingManager>.Instance.diceEnable)
        {
            return LangManager.GetDesc(600012);
        }else
        {
            return MonoSingletion<ConsumeCoinController>.Instance.diceNeed + LangManager.GetDesc(600013);
        }
    }
}

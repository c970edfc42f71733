using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Formats localized string descInx, filling its placeholder with ConsumeCoinController's everyDice
/// value.
/// </summary>
public class DiceDescLang : BaseTxtUpdateShow
{
    private int descInx = 300030;
    protected override string GetStr()
    {
        return string.Format(LangManager.GetDesc(descInx), MonoSingletion<ConsumeCoinController>.Instance.everyDice);
    }
}

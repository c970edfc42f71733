/*
 * Shows localized text 600014 at maximum health, otherwise the current health upgrade cost
 * followed by localized text 600013.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;

public class UpgradeHealthNeedCntShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        if(UpgradableDataProvider.Instance.IsMaxHealth())
            return LangManager.GetDesc(600014);
        return ConsumeCoinController.Instance.GetThisLevelHealthCost() + LangManager.GetDesc(600013);
    }
}

/*
 * Shows localized text 600014 at maximum energy, otherwise the current energy upgrade cost
 * followed by localized text 600013.
 */
using _11SkyLegend.Scripts.Gameplay;
using UnityEngine;

public class UpgradeEnegyNeedCntShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        if (UpgradableDataProvider.Instance.IsMaxEnegy())
            return LangManager.GetDesc(600014);
        return ConsumeCoinController.Instance.GetThisLevelEnegyCost()+ LangManager.GetDesc(600013);
    }
}

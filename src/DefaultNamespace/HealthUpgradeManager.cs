/*
 * Returns the coin price of the next health upgrade, based on the maximum health from
 * UpgradableDataProvider: 1000, 2000 or 3000 for levels 1 to 3, and 100 for any other value.
 */
using UnityEngine;
using _11SkyLegend.Scripts.Gameplay;

namespace DefaultNamespace
{
    public class HealthUpgradeManager : MonoSingletion<HealthUpgradeManager>
    {
        public int GetNeedCoin()
        {
            int level = UpgradableDataProvider.Instance.GetMaxHealth();
            int needCoin = 100;
            switch (level)
            {
                case 1:
                    needCoin = 1000;
                    break;
                case 2:
                    needCoin = 2000;
                    break;
                case 3:
                    needCoin = 3000;
                    break;
            }

            return needCoin;
        }
    }
}

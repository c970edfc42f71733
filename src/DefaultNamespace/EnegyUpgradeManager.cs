/*
 * Returns the coin price of the next energy upgrade, chosen from the current maximum energy level
 * that UpgradableDataProvider reports. The price doubles with each level from 1 to 6, starting at
 * 100.
 */
using _11SkyLegend.Scripts.Gameplay;


namespace DefaultNamespace
{
    public class EnegyUpgradeManager : MonoSingletion<EnegyUpgradeManager>
    {
        public int GetNeedCoin()
        {
            int level = UpgradableDataProvider.Instance.getMaxEnegy();
            
            // Any level outside 1 to 6, such as 0 or 7, falls through the switch and keeps this
            // 100. For example, level 4 gives 800.
            int needCoin = 100;
            switch (level)
            {
                case 1:
                    needCoin = 100;
                    break;
                case 2:
                    needCoin = 200;
                    break;
                case 3:
                    needCoin = 400;
                    break;
                case 4:
                    needCoin = 800;
                    break;
                case 5:
                    needCoin = 1600;
                    break;
                case 6:
                    needCoin = 3200;
                    break;
            }

            return needCoin;
        }
    }
}

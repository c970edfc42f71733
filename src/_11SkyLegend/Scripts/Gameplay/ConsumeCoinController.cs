/*
 * Sells upgrades and unlocks for coins in two steps. Each public method checks
 * CoinManager.HasEnough against the price. If the check passes, it opens an alert and passes it
 * the matching ProceedConsume_ method. If it fails, it opens a ShowCancelUIWithTitle alert with
 * the not-enough message. The ProceedConsume_ method prices the item again and applies the effect
 * only when RemoveCoins returns true. Health and energy prices come from their upgrade managers,
 * and dice and zen use the fixed fields below.
 */
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using DefaultNamespace;
using DranoVel;

namespace _11SkyLegend.Scripts.Gameplay
{
    public class ConsumeCoinController : MonoSingletion<ConsumeCoinController>
    {
        /// <summary>
        /// Coin prices for the dice and zen unlocks, read both when the alert text is formatted and
        /// when coins are removed.
        /// </summary>
        public int diceNeed = 1000;
        public int zenNeed = 9;

        public int everyDice = 20;

        public int GetThisLevelHealthCost()
        {
            return HealthUpgradeManager.Instance.GetNeedCoin();
        }

        public int GetThisLevelEnegyCost()
        {
            return EnegyUpgradeManager.Instance.GetNeedCoin();
        }

        void ProceedConsume_UpgradeHealth()
        {
            // The price is read again here instead of being carried over from UpgradeHealth.
            int cost = HealthUpgradeManager.Instance.GetNeedCoin();
            if (CoinManager.Instance.RemoveCoins(cost))
            {
                UpgradableDataProvider.Instance.IncreaseHealth();
            }
        }
        void ProceedConsume_UpgradeEnegy()
        {
            int cost = EnegyUpgradeManager.Instance.GetNeedCoin();
            if (CoinManager.Instance.RemoveCoins(cost))
            {
                UpgradableDataProvider.Instance.IncreaseEnegy();
            }
        }
        
        void ProceedConsume_GetDice()
        {
            // The unlock happens only if the coins were actually removed.
            if (CoinManager.Instance.RemoveCoins(diceNeed))
            {
                UserSettingManager.Instance.DiceEnable();
            }
        }
        void ProceedConsume_GetZen()
        {
            if (CoinManager.Instance.RemoveCoins(zenNeed))
            {
                UserSettingManager.Instance.ZenEnable();
            }
        }

        public void UpgradeHealth()
        {
            int needConsume = HealthUpgradeManager.Instance.GetNeedCoin();

            if (CoinManager.Instance.HasEnough(needConsume))
            {
                // Text 60003 is a format string whose {0} gets the price, and 60004 is the
                // health-upgrade title.
                string msg = string.Format(LangManager.GetDesc(60003), needConsume);
                UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60004), msg, ProceedConsume_UpgradeHealth);
            }
            else
            {
                // Text 60005 is the not-enough-gems message, shared by all four purchase methods.
                string msg = LangManager.GetDesc(60005);
                UIManager.Instance.ShowCancelUIWithTitle(LangManager.GetDesc(60004), msg);
            }
        }
        
        public void UpgradeEnegy()
        {
            int needConsume = EnegyUpgradeManager.Instance.GetNeedCoin();

            if (CoinManager.Instance.HasEnough(needConsume))
            {
                // Same flow as UpgradeHealth, titled with text 60006.
                string msg = string.Format(LangManager.GetDesc(60003), needConsume);
                UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60006), msg, ProceedConsume_UpgradeEnegy);
            }
            else
            {
                string msg = LangManager.GetDesc(60005);
                UIManager.Instance.ShowCancelUIWithTitle(LangManager.GetDesc(60006), msg);
            }
        }

        public void GetDice()
        {
            if (CoinManager.Instance.HasEnough(diceNeed))
            {
                string msg = string.Format(LangManager.GetDesc(60003), diceNeed);
                UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60008), msg, ProceedConsume_GetDice);
            }
            else
            {
                string msg = LangManager.GetDesc(60005);
                UIManager.Instance.ShowCancelUIWithTitle(LangManager.GetDesc(60008), msg);
            }
        }

        public void GetZen()
        {
            if (CoinManager.Instance.HasEnough(zenNeed))
            {
                string msg = string.Format(LangManager.GetDesc(60003), zenNeed);
                UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60007), msg, ProceedConsume_GetZen);
            }
            else
            {
                string msg = LangManager.GetDesc(60005);
                UIManager.Instance.ShowCancelUIWithTitle(LangManager.GetDesc(60007), msg);
            }
        }

        /// <summary>
        /// Adds 100 coins with no cost or check.
        /// </summary>
        public void MoreCoin()
        {
            CoinManager.Instance.AddCoins(100);
        }

    }
}

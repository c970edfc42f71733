/*
 * Checks the gem economy by driving the game through the host: crystals placed on the bird in a
 * round add gems that survive a restart, the shop spends them on upgrades, zen and the time dice,
 * and the game-over screen can multiply a round's take. Collect, Die and ToShop chain into the
 * usual setup of a round with n crystals, its end by a ghost and a walk to the shop. Alert
 * rebuilds the localized confirmation text for a given cost, and screens are captured as text
 * first and asserted afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using GameHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Gems: collecting, the shop, the time dice and rewarded ads.
    public class GemTest : GameTest
    {
        /// <summary>
        /// Localized unit text that the shop's need-count labels append to each cost, as in "1000"
        /// + Gems.
        /// </summary>
        static readonly string Gems = LangManager.GetDesc(600013);

        // Starts a round and flies the bird into n crystals (placed at it, as a player reaches them by flying).
        static List<GameObject> Collect(int n)
        {
            Run("wait 0.5", "click PlayBtn", "click TagglePause", "wait 0.2");
            // All n crystals go to the bird's position in one frame; because the test placed them,
            // Run does not recycle them, and the next wait lets the bird take them.
            var coins = Enumerable.Range(0, n).Select(i => Place(PrefabConstant.Coin)).ToList();
            Run("wait 0.2");
            return coins;
        }

        // A ghost meets the bird, which with no health saved dies: the game-over panel shows.
        static void Die()
        {
            Place(PrefabConstant.Ghost1);
            Run("wait 2");
        }

        static void ToShop()
        {
            Run("click TagglePause", "click ReturnToMain", "wait 0.3", "click ShowShopPanel");
        }

        static string Alert(int cost)
        {
            // The confirmation text that a purchase of this cost shows: template 60003 with the
            // cost filled in.
            return "text Message: " + string.Format(LangManager.GetDesc(60003), cost);
        }

        [Fact]
        public void CollectedCrystalsAddGemsThatLast()
        {
            var coins = Collect(3);
            Die();
            var over = Run("screen");
            var main = Run("click ReturnToMain", "wait 0.3", "screen");
            // Restarts the game with the PlayerPrefs path the constructor set, so the gem count
            // shown afterwards has to come from saved data.
            Host.Start();
            var again = Run("wait 0.5", "screen");

            // Every collected crystal is inactive again afterwards.
            Assert.All(coins, c => Assert.False(c.activeSelf));
            Assert.Contains("text CrystalAbtainedShow: 3", over);
            Assert.Contains("text HasCoinShow: 3", main);
            Assert.Contains("text HasCoinShow: 3", again);
            NoErrors();
        }

        [Fact]
        public void ShopUpgradesRaiseTheMaximumUpToTheCap()
        {
            // The count ends at 0, so 3300 pays exactly for the three health and two energy
            // upgrades bought here, the first costing 100 and the second 1000.
            Collect(3300);
            ToShop();
            var ask = Run("click UpgradeHealth", "screen");
            var next = Run("click Confirm", "screen");
            Run("click UpgradeHealth", "click Confirm", "click UpgradeHealth", "click Confirm");
            var cap = Run("click UpgradeEnegy", "click Confirm", "click UpgradeEnegy", "click Confirm", "screen");
            Host.Start();
            var round = Run("wait 0.5", "click PlayBtn", "click TagglePause", "wait 0.2", "screen");

            Assert.Contains(Alert(100), ask);
            Assert.Contains("text UpgradeHealthNeedCntShow: 1000" + Gems, next);
            Assert.Contains("text HasCoinShow: 3200", next);
            // At the cap the cost label shows text 600014 and the button can no longer be pressed.
            Assert.Contains("text UpgradeHealthNeedCntShow: " + LangManager.GetDesc(600014), cap);
            Assert.Contains("button UpgradeHealth: cannot press", cap);
            Assert.Contains("text UpgradeEnegyNeedCntShow: 200" + Gems, cap);
            Assert.Contains("text HasCoinShow: 0", cap);
            // After a restart the round shows health 3 and energy 2, so the upgrades were saved.
            Assert.Contains("player: health 3", round);
            Assert.Contains("player: energy 2", round);
            NoErrors();
        }

        [Fact]
        public void ShopUnlocksZenAndTheTimeDice()
        {
            // 1009 gems: 9 for zen, per Alert(9), and the 1000 left go to the dice, ending at 0.
            Collect(1009);
            ToShop();
            var ask = Run("click GetZen", "screen");
            var shop = Run("click Confirm", "click GetDice", "click Confirm", "screen");
            var main = Run("click ReturnToMainFromMainShop", "screen");

            Assert.Contains(Alert(9), ask);
            Assert.Contains("button GetZen: cannot press", shop);
            Assert.Contains("button GetDice: cannot press", shop);
            Assert.Contains("text DiceButtonUI: " + LangManager.GetDesc(600012), shop);
            Assert.Contains("text HasCoinShow: 0", shop);
            Assert.Contains("button PlayZen: can press", main);
            Assert.Contains("button RtnWeather: can press", main);
            NoErrors();
        }

        [Fact]
        public void TimeDiceRerollsTheSkyAndCools()
        {
            // 1020 gems: 1000 for the dice and 20 for one reroll, per Alert(20).
            Collect(1020);
            ToShop();
            Run("click GetDice", "click Confirm", "click ReturnToMainFromMainShop");
            var ask = Run("click RtnWeather", "screen");
            var cooling = Run("click Confirm", "wait 1", "screen");
            var day = Find<DayManager>();
            var fill = Engine.SceneObjects.Single(o => o.name == "RtnWeather").GetComponent<Image>();
            var fillAt1 = fill.fillAmount;
            Run("wait 1");

            Assert.Contains("text Head: " + LangManager.GetDesc(60009), ask);
            Assert.Contains(Alert(20), ask);
            Assert.True(day.ChangeFlag);
            Assert.Contains("button RtnWeather: cannot press", cooling);
            // The cooldown fill reads 0.05 to 0.15 one second after the reroll and 0.15 to 0.25 a
            // second later, so it grows by about 0.1 a second.
            Assert.InRange(fillAt1, 0.05f, 0.15f);
            Assert.InRange(fill.fillAmount, 0.15f, 0.25f);
            Assert.Contains("text HasCoinShow: 0", cooling);
            NoErrors();
        }

        [Fact]
        public void TooFewGemsOnlySaySo()
        {
            // Exactly enough for the dice, which leaves nothing for the 100-gem health upgrade or
            // the 20-gem reroll.
            Collect(1000);
            ToShop();
            var shop = Run("click GetDice", "click Confirm", "click UpgradeHealth", "screen");
            var main = Run("click Close", "click ReturnToMainFromMainShop", "click RtnWeather", "screen");

            // Too few gems give a message with no Confirm button, so nothing is bought and
            // RtnWeather stays pressable.
            Assert.Contains("text Head: " + LangManager.GetDesc(60004), shop);
            Assert.Contains("text Message: " + LangManager.GetDesc(60005), shop);
            Assert.Contains("text UpgradeHealthNeedCntShow: 100" + Gems, shop);
            Assert.DoesNotContain("button Confirm", shop);
            Assert.Contains("text Head: " + LangManager.GetDesc(60009), main);
            Assert.Contains("text Message: " + LangManager.GetDesc(60005), main);
            Assert.DoesNotContain("button Confirm", main);
            Assert.Contains("button RtnWeather: can press", main);
            NoErrors();
        }

        [Fact]
        public void MultiRewardPaysTheRoundsCollectTimesMultiOnce()
        {
            Collect(4);
            Find<BackGroundInit>().Test = true;
            Die();
            var multi = MultiRewardManager.Instance.multi;
            var over = Run("click MultiButton", "click Confirm", "screen");
            var main = Run("click ReturnToMain", "wait 0.3", "screen");

            Assert.Contains("text ShowRewardMulti: " + multi, over);
            Assert.Contains("button MultiButton: cannot press", over);
            // The four crystals plus four times the multiplier: with multi 3 that is 4 + 12 = 16
            // gems.
            Assert.Contains("text HasCoinShow: " + (4 + 4 * multi), main);
            NoErrors();
        }

        // Rounds with a gem end until one rolls a multiplier and a later one rolls none: no button then.
        [Fact]
        public void MultiRewardIsRolledAfreshEachGameOver()
        {
            Collect(1);
            Die();
            var rolled = new List<int> { MultiRewardManager.Instance.multi };
            // Plays up to 40 rounds of one crystal each, stopping once some roll has exceeded 1
            // and the latest roll is 1.
            while (rolled.Count < 40 && !(rolled.Max() > 1 && rolled.Last() == 1))
            {
                Run("click RestartBtn", "wait 0.2");
                Place(PrefabConstant.Coin);
                Run("wait 0.2");
                Die();
                rolled.Add(MultiRewardManager.Instance.multi);
            }

            Assert.True(rolled.Max() > 1 && rolled.Last() == 1, string.Join(",", rolled));
            // A roll of 1 shows no multiply button at all.
            Assert.DoesNotContain("button MultiButton", Run("screen"));
            NoErrors();
        }

        [Fact]
        public void AdPaysOnlyWhenWatchedAndOnceAfterReturningToMain()
        {
            Run("wait 0.5", "click ShowSettingUI", "click ReturnToMain", "wait 0.3", "click ShowShopPanel");
            var ask = Run("click StraightButton", "screen");
            // Cancelling the ad pays nothing and closes the dialog.
            var cancelled = Run("click Cancel", "screen");
            var paid = Run("click StraightButton", "click Confirm", "screen");

            Assert.Contains("text Message: " + LangManager.GetDesc(700002), ask);
            Assert.Contains("text HasCoinShow: 0", cancelled);
            Assert.DoesNotContain("button Confirm", cancelled);
            Assert.Contains("text HasCoinShow: " + BackGroundInit.Instance.StraightReward, paid);
            NoErrors();
        }
    }
}

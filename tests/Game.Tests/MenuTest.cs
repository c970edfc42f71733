/*
 * Walks the menus through pipe-separated command scripts and checks pause, settings, language,
 * data reset, statistics, missions, photo sharing and the zen shop. Do splits each script into Run
 * commands, while Fresh and Round set up a full bird and a running round. Named, Green and Clicks
 * read active scene objects, text colors and UI one-shot counts. Tests that call Host.Start read
 * the same screens again afterward to show that settings and records survived the restart.
 */
using System;
using System.IO;
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using brilerel.lang;
using DranoVel;
using GameHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MenuTest : GameTest
    {
        // Clears the data (health and energy 1) and reloads the main scene, so the new bird starts full.
        static void Fresh()
        {
            // Unlike GhostTest's Reset, this leaves through ReturnToMain and waits 3 s for the
            // scene to load, so energy refills to 1.
            Do("wait 3|click ShowSettingUI|click ShowSettingPannel|click ResetData|click Confirm|click ReturnToMain|wait 3");
        }

        // Starts a round and waits out its first 2 s without swipes.
        static void Round()
        {
            Do("click PlayBtn|click TagglePause|wait 3.5");
        }

        static string Do(string commands)
        {
            return Run(commands.Split('|'));
        }

        static GameObject Named(string name)
        {
            // First throws InvalidOperationException when no active object has that name, failing
            // the test there.
            return Engine.SceneObjects.First(o => o.name == name && o.activeInHierarchy);
        }

        static bool Green(string name)
        {
            var c = Named(name).GetComponent<Text>().color;
            // Only red and blue must be exactly 0; any positive green counts, and alpha is
            // ignored.
            return c.r == 0 && c.g > 0 && c.b == 0;
        }

        static int Clicks(UISoundManager.Sound sound)
        {
            // Counts one-shots on the shared UI source whose clip is this sound's; the restart
            // test expects 0, so a new host starts with an empty list.
            return UISoundManager.Instance.AudioSource.OneShots.Count(c => c == sound.clip);
        }

        [Fact]
        public void PauseShowsSettingsStopsTimeAndTabsSwitch()
        {
            // Resume, fly 1 s, pause, then let 0.2 s pass before reading the bird's height.
            Do("wait 3|click PlayBtn|click TagglePause|wait 1|click TagglePause|wait 0.2");
            var y = World.Player.transform.position.y;
            var paused = Do("wait 3|click ShowHistoryPannel|screen");

            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(y, World.Player.transform.position.y);
            Assert.Contains("text TotalDistanceShow: ", paused);
            Assert.DoesNotContain("slider MusicVolumeShow", paused);
            Assert.Contains("slider MusicVolumeShow", Do("click ShowSettingPannel|screen"));
            Assert.DoesNotContain("text TotalDistanceShow", Do("screen"));

            var running = Do("click TagglePause|wait 3|screen");
            Assert.DoesNotContain("button ShowSettingPannel", running);
            // timeScale must be back to 1 within two decimal places.
            Assert.Equal(1f, Time.timeScale, 2);
            // Three running seconds must lift the bird more than 5 units above the paused height.
            Assert.True(World.Player.transform.position.y > y + 5);
            NoErrors();
        }

        [Fact]
        public void VolumeSlidersSnapClickSaveAndShowAgainAfterRestart()
        {
            Do("wait 3|click ShowSettingUI|click ShowSettingPannel|slide SoundVolumeShow 0.3|slide MusicVolumeShow 0.6|wait 0.1");

            // The slid 0.3 and 0.6 come back as 0.375 and 0.625, so the sliders snap rather than
            // keep the raw value.
            Assert.Equal(0.375f, UserSettingManager.Instance.soundVolume);
            Assert.Equal(0.625f, UserSettingManager.Instance.musicVolume);
            Assert.Equal(0.625f, Find<MusicManager>().GetComponent<AudioSource>().volume);
            Assert.Equal(2, Clicks(UISoundManager.Instance.button));

            Host.Start();
            var screen = Do("wait 3|click ShowSettingUI|click ShowSettingPannel|screen");
            Assert.Contains("slider MusicVolumeShow: 0.625", screen);
            Assert.Contains("slider SoundVolumeShow: 0.375", screen);
            // Restoring the saved values on load plays no click.
            Assert.Equal(0, Clicks(UISoundManager.Instance.button));
            NoErrors();
        }

        [Fact]
        public void HealthBarButtonShowsTheBarAndIsSaved()
        {
            // A new host starts with the health bar off.
            Assert.DoesNotContain("slider HealthSlider", Do("wait 3|click PlayBtn|screen"));

            // Resume, pause, open settings, turn the bar on, resume.
            Do("click TagglePause|click TagglePause|click ShowSettingPannel|click TaggleBar|click TagglePause");
            Assert.Contains("slider HealthSlider", Do("screen"));

            Host.Start();
            Assert.Contains("slider HealthSlider", Do("wait 3|click PlayBtn|screen"));
            NoErrors();
        }

        [Fact]
        public void LanguageTogglesSwitchEveryText()
        {
            // Both dictionaries must have the same keys, in any order, so every text id has both
            // languages.
            Assert.Equal(ChineseContext.dic.Keys.OrderBy(k => k), EngContext.dic.Keys.OrderBy(k => k));

            Do("wait 3|click ShowSettingUI|click ShowLangPannel|toggle LangChinese|click ReturnToMainFromMainSetting");
            Assert.Contains("text GameNameTxtShow: " + ChineseContext.dic[10000], Do("screen"));
            var shop = Do("click ShowShopPanel|click GetZen|screen");
            Assert.Contains("text ZenButtonUI: 9" + ChineseContext.dic[600013], shop);
            Assert.Contains("text Message: " + ChineseContext.dic[60005], shop);

            Do("click Close|click ReturnToMainFromMainShop|click ShowSettingUI|click ShowLangPannel|toggle LangEnglish");
            Assert.Contains("toggle LangChinese: off", Do("screen"));
            Assert.Contains("text GameNameTxtShow: " + EngContext.dic[10000], Do("click ReturnToMainFromMainSetting|screen"));
            NoErrors();
        }

        [Fact]
        public void DataResetAsksThenRestoresTheDefaults()
        {
            Do("wait 3|click ShowShopPanel|click StraightButton|click Confirm|click ReturnToMainFromMainShop");
            Do("click ShowSettingUI|click ShowSettingPannel|click TaggleBar|slide MusicVolumeShow 1|click ResetData");
            Assert.Contains("text Message: " + EngContext.dic[60002], Do("screen"));
            // Cancel keeps the coins and the health bar that were changed before ResetData.
            Do("click Cancel");
            Assert.Equal(10, CoinManager.Instance.GetCoin());
            Assert.True(UserSettingManager.Instance.healthBarOn);

            var screen = Do("click ResetData|click Confirm|wait 0.1|screen");
            // Confirm puts both volumes back to 0.5 and the health bar off at once.
            Assert.Contains("slider MusicVolumeShow: 0.5", screen);
            Assert.Contains("slider SoundVolumeShow: 0.5", screen);
            Assert.False(UserSettingManager.Instance.healthBarOn);
            screen = Do("click ReturnToMain|wait 3|screen");
            Assert.Contains("text HasCoinShow: 0", screen);
            // Although the test ran in English, the title after reset and reload is Chinese, the
            // language the reset restores.
            Assert.Contains("text GameNameTxtShow: " + ChineseContext.dic[10000], screen);
            Assert.Contains("player: health 1", screen);
            Assert.Contains("player: energy 1", screen);
            NoErrors();
        }

        [Fact]
        public void StatisticsShowTheRecordsAndLastAfterRestart()
        {
            Fresh();
            Round();
            // One swipe is one dash, and pausing and returning to the main menu ends the round
            // before the history is read.
            Do("swipe 0 300|click TagglePause|click ReturnToMain");
            var history = Do("wait 3|click ShowSettingUI|click ShowHistoryPannel|screen");
            var records = RecordManager.Instance;

            Assert.True(records.max_distance > 10);
            Assert.Contains($"text TotalDistanceShow: {records.total_distance} m", history);
            Assert.Contains($"text MaxDistanceShow: {records.max_distance} m", history);
            Assert.Contains("text DashCountShow: 1", history);
            Assert.Contains("text GhostDestroyShow: 0", history);
            Assert.Contains("text InjuredShow: 0", history);
            Assert.Contains($"text HighestScoreShow: {records.highest_score}", history);
            Assert.True(records.highest_score > 0);

            Host.Start();
            var again = Do("wait 3|click ShowSettingUI|click ShowHistoryPannel|screen");
            // Only the lines Saved picks are compared across the restart.
            Assert.Equal(Saved(history), Saved(again));
            NoErrors();
        }

        // The lines of the records kept in PlayerPrefs.
        static string[] Saved(string screen)
        {
            var saved = new[] { "TotalDistance", "MaxDistance", "DashCount", "GhostDestroy", "Injured", "HighestScore" };
            // Keeps lines of the form "text <name>Show: ..." for the six names, in screen order,
            // and drops all others.
            return screen.Split('\n').Where(l => saved.Any(s => l.StartsWith("text " + s + "Show: "))).ToArray();
        }

        [Fact]
        public void MissionLinesTurnGreenWhenDone()
        {
            Fresh();
            Round();
            Assert.Contains("text MissionLineShow0: Dash", Do("click TagglePause|screen"));
            // Mission 0 is a dash, not yet done after the opening wait.
            Assert.False(Green("MissionLineShow0"));

            Do("click TagglePause|swipe 0 300|click TagglePause");
            // The swipe completes the dash mission, while the next mission stays undone.
            Assert.True(Green("MissionLineShow0"));
            Assert.False(Green("MissionLineShow1"));
            NoErrors();
        }

        [Fact]
        public void PhotoIsSavedWithItsSoundAndShared()
        {
            var file = Path.Combine(Application.persistentDataPath, "screenshot.png");
            // Deleting first keeps a file left by an earlier run from passing the check.
            File.Delete(file);
            Do("wait 3|click PlayBtn|click TagglePause|click TakePhoto");

            Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(file).Take(4));
            Assert.Equal(1, Clicks(UISoundManager.Instance.photo));

            var output = new StringWriter();
            var console = Console.Out;
            // Share and open-URL output go to the console, so it is captured; finally restores it
            // and removes the photo even if a command throws.
            Console.SetOut(output);
            try
            {
                Do("click TagglePause|click ShowStudioPannel|click NativeShareBtn|click RateAppBtn");
            }
            finally
            {
                Console.SetOut(console);
                File.Delete(file);
            }
            var url = ShareManager.Instance.AppUrl;
            // The share line names the photo path, the English title and the app URL.
            Assert.Contains($"share: {file} {EngContext.dic[10000]} {url}", output.ToString());
            Assert.Contains("open URL: " + url, output.ToString());
            NoErrors();
        }

        [Fact]
        public void ZenModeIsBoughtThenFliesWithoutGhostsOrScore()
        {
            Fresh();
            // After Fresh, StraightButton and then GetZen are each confirmed in the shop before
            // zen is enabled.
            Do("click ShowShopPanel|click StraightButton|click Confirm|click GetZen|click Confirm|click ReturnToMainFromMainShop");
            Assert.True(UserSettingManager.Instance.zenEnable);

            var zen = Do("click PlayZen|click TagglePause|wait 1|swipe 0 300|screen|wait 1");
            Assert.True(GameManager.Instance.IsZen());
            Assert.True(Named("ZenWorldGenerator").GetComponentsInChildren<FlowPos>().Length > 0);
            // No ghost may sit directly under ObjectHolder during a zen flight.
            Assert.DoesNotContain(Named("ObjectHolder").GetComponentsInChildren<GhostSpriteController>(), g => g.transform.parent.name == "ObjectHolder");
            Assert.Contains("sound: EffectSoundDash", zen);
            Assert.Contains("text ScoreShow: 0", zen);
            Place(PrefabConstant.Ghost1, 10);
            Do("wait 0.1");
            // Even a ghost placed by hand near the bird scores nothing in zen and shows no popup.
            Assert.Equal(0, RoundScoreManager.Instance.totalScore);
            Assert.Empty(Find<HeatScoreUIManager>().GetComponentsInChildren<Text>());

            Do("click TagglePause|click ReturnToMain");
            Assert.Contains("button PlayZen: can press", Do("wait 3|screen"));
            // Returning to the main menu leaves zen and sets the game back to GameState.Entry.
            Assert.Equal(GameState.Entry, GameManager.Instance.GameState);
            NoErrors();
        }
    }
}

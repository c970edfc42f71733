/*
 * Plays scripted rounds through the command runner and checks how ghosts, boosts and pops change
 * score, health, energy, records and the game-over flow. Reset clears saved data from the menu,
 * Play starts a round past its opening grace time, Charge fills energy, and Hit or Combo place
 * ghosts and return the screen dump, so tests call them in that order. Tests then search the dump
 * for "kind Name: value" lines, read the singleton managers and scene objects directly, and end
 * with NoErrors.
 */
using System.Linq;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using DefaultNamespace;
using GameHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class GhostTest : GameTest
    {
        // After the logo and the sky, the data reset in settings gives max health and energy 1 (energy
        // only fills on a load).
        static void Reset()
        {
            // Leaving through ReturnToMainFromMainSetting does not reload the scene, so energy
            // stays at 0 afterward, which BoostAtFullHealthChargesEnergy asserts; MenuTest's Fresh
            // reloads instead.
            Run("wait 2.9", "click ShowSettingUI", "click ShowSettingPannel", "click ResetData", "click Confirm",
                "click ReturnToMainFromMainSetting");
        }

        // Tap to start, then wait until the first 2 s without skills are over.
        static void Play()
        {
            // After PlayBtn, one TagglePause click sets the round running; later clicks in these
            // tests open and close the pause panel.
            Run("click PlayBtn", "click TagglePause", "wait 3.5");
        }

        static string[] Popups()
        {
            // Reads every Text under the score popup holder in hierarchy order; the newest popup
            // comes first, as the expected list in ScoresShowWithARisingMultiplierThatCools shows.
            return Find<HeatScoreUIManager>().GetComponentsInChildren<Text>().Select(t => t.text).ToArray();
        }

        // A ghost comes near (score 1), then one hits the bird.
        static string Hit()
        {
            // A ghost placed at 10 scores close without touching the bird.
            Place(PrefabConstant.Ghost1, 10);
            Run("wait 0.1");
            // At 0 the ghost overlaps the bird, and with the health of 1 that Reset leaves, this
            // one hit ends the round.
            Place(PrefabConstant.Ghost1, 0);
            // The dump is taken 0.1 s after the hit, before the game-over panel, which needs about
            // 0.8 s more.
            return Run("wait 0.1", "screen");
        }

        // A boost at full health charges the energy for a pop.
        static void Charge()
        {
            // With health already at its maximum of 1, the boost's gain goes to energy, so the pop
            // button can fire.
            Place(PrefabConstant.Boost, 0);
            Run("wait 0.1");
        }

        // Two ghosts come near (two close scores), then the pop and the two popped ghosts: each new
        // kind of score after two others raises the multiplier.
        static string Combo()
        {
            // Ghosts at 10 and -10 sit on either side of the bird, both close; the 1 s wait lets
            // the pop reach and destroy them before the dump.
            Charge();
            Place(PrefabConstant.Ghost1, 10);
            Place(PrefabConstant.Ghost1, -10);
            return Run("wait 0.1", "click PressPopBtn", "wait 1", "screen");
        }

        [Fact]
        public void GhostNearTheBirdScoresCloseAndChasesIt()
        {
            Reset();
            Play();
            var ghost = Place(PrefabConstant.Ghost1, 10);
            var screen = Run("wait 0.1", "screen");

            Assert.Contains("text ScoreShow: 1\n", screen);
            Assert.Equal(new[] { "+ 1" }, Popups());
            var bird = GameObject.Find("Player").transform;
            Assert.Same(bird, ghost.GetComponentInChildren<AttractMove>().target);
            // A positive dot product of the velocity with the direction to the bird means the
            // ghost is moving toward it.
            Assert.True(Vector3.Dot(ghost.GetComponent<Rigidbody>().velocity, bird.position - ghost.transform.position) > 0);
            var countDown = ghost.GetComponent<GhostCountDown>();
            // leftLifeTime must already be at least 0.05 below totalLifeTime, so the countdown
            // started during the 0.1 s wait.
            Assert.InRange(countDown.leftLifeTime, 0, countDown.totalLifeTime - 0.05f);
            NoErrors();
        }

        [Fact]
        public void GhostHitTakesOneHealth()
        {
            Reset();
            // TaggleBar turns the health bar on, so HealthSlider appears in the dump later.
            Run("click ShowSettingUI", "click ShowSettingPannel", "click TaggleBar", "click ReturnToMainFromMainSetting");
            Play();
            Combo();
            // Combo leaves the multiplier at 3, so the hit can be seen to drop it back to 1.
            Assert.Equal(3, RoundScoreManager.Instance.scoreMulti);
            var icons = Find<HealthUIShow>();
            var heart = icons.GetComponentsInChildren<RawImage>()[0];
            Assert.Equal(icons.finalColor, heart.color);
            var camera = Camera.main.transform.localPosition;
            var screen = Hit();

            Assert.Contains("player: not shown", screen);
            Assert.Contains("slider HealthShow: 0\n", screen);
            Assert.Contains("slider HealthSlider: 0\n", screen);
            Assert.Contains("sound: EffectSoundHit hit", screen);
            Assert.Equal(icons.darkColor, heart.color);
            Assert.Equal(1, RecordManager.Instance.injured);
            Assert.Equal(1, RoundScoreManager.Instance.scoreMulti);
            // A changed local position shows the hit moved the camera.
            Assert.NotEqual(camera, Camera.main.transform.localPosition);
            Assert.Contains(Engine.SceneObjects, o => o.name.StartsWith("DamageFog") && o.activeInHierarchy);
            NoErrors();
        }

        [Fact]
        public void PopReachingAGhostDestroysIt()
        {
            Reset();
            Play();
            Charge();
            // At 14 the ghost is inside the pop's reach; the 30 in PopThatMissesAGhostLeavesIt is
            // outside it.
            var ghost = Place(PrefabConstant.Ghost1, 14);
            Run("click PressPopBtn", "wait 1");

            Assert.False(ghost.activeSelf);
            Assert.Contains(Engine.SceneObjects, o => o.name.StartsWith("GhostExplosion") && o.activeInHierarchy);
            Assert.StartsWith("+ 10", Popups()[0]);
            Assert.Equal(1, RecordManager.Instance.enemy_destroy);
            var screen = Run("click TagglePause", "screen");
            Assert.Contains("text CurrentPlayDataShowDestroy: 1\n", screen);
            Assert.Contains("text MissionLineShow1: Destroy\n", screen);
            Assert.Equal(new Color(0, 255, 0, 100), GameObject.Find("MissionLineShow1").GetComponent<Text>().color);
            NoErrors();
        }

        [Fact]
        public void PopThatMissesAGhostLeavesIt()
        {
            Reset();
            Play();
            Charge();
            var ghost = Place(PrefabConstant.Ghost1, 30);
            Run("click PressPopBtn", "wait 1.2");

            Assert.True(ghost.activeSelf);
            // With nothing in reach, the newest popup is the pop's own + 2.
            Assert.Contains("+ 2", Popups()[0]);
            Assert.Equal(0, CurrentPlayRecordManager.instance.ghost_destroyed);
            NoErrors();
        }

        [Fact]
        public void ScoresShowWithARisingMultiplierThatCools()
        {
            Reset();
            Play();
            var screen = Combo();

            Assert.Equal(new[] { "+ 10x3", "+ 10x3", "+ 2x2", "+ 1", "+ 1" }, Popups());
            // 1 + 1 + 2×2 + 10×3 + 10×3 = 66, and the largest single award, 10×3 = 30, becomes
            // highest_single_score.
            Assert.Contains("text ScoreShow: 66\n", screen);
            var score = RoundScoreManager.Instance;
            Assert.Equal(30, score.highest_single_score);
            // The close scores came at full energy and are dropped; then 1% of 4, 30 and 30.
            Assert.InRange(Find<EnegyController>().dotEnegy, 0.64f, 0.665f);
            // 3.5 s without scoring lets the multiplier cool back to 1.
            Run("wait 3.5");
            Assert.Equal(1, score.scoreMulti);
            NoErrors();
        }

        [Fact]
        public void GhostNearTheBirdInTheMenuScoresAndGhostsGoAtPlay()
        {
            Run("wait 2.9");
            var ghosts = new[] { 10, 40, 50 }.Select(x => Place(PrefabConstant.Ghost1, x)).ToList();
            // The ghosts are parented under the holder, and after PlayBtn every one of them, near
            // or far, must be inactive.
            ghosts.ForEach(g => g.transform.parent = GameUtil.GetHolder().transform);
            var screen = Run("wait 0.1", "screen");

            // Only the ghost at 10 is close enough to score; in the menu its popup is listed under
            // the name GameObject.
            Assert.Contains("text GameObject: + 1\n", screen);
            Run("click PlayBtn");
            Assert.All(ghosts, g => Assert.False(g.activeSelf));
            NoErrors();
        }

        [Fact]
        public void BoostAtFullHealthChargesEnergy()
        {
            Reset();
            Play();
            Assert.Contains("player: health 1\nplayer: energy 0\n", Run("screen"));
            Place(PrefabConstant.Boost, 0);
            var screen = Run("wait 0.1", "screen");

            Assert.Contains("player: health 1\n", screen);
            Assert.Contains("player: energy 1\n", screen);
            Assert.Contains("sound: EffectSoundHeal heal", screen);
            NoErrors();
        }

        [Fact]
        public void GameOverShowsTheRound()
        {
            Reset();
            Play();
            var screen = Hit();
            Assert.DoesNotContain("GameOverHeadTxtShow", screen);
            screen = Run("wait 0.8", "screen");

            Assert.Contains("text GameOverHeadTxtShow: " + LangManager.GetDesc(10001), screen);
            Assert.Contains("text GameOverFlyDisTxtShow: " + LangManager.GetDesc(10002), screen);
            Assert.Contains("text GameOverDestroyTxtShow: " + LangManager.GetDesc(10003), screen);
            Assert.True(GameUtil.GetDistanceInt() > 20);
            Assert.Contains("text CurrentPlayDataShowDistance: " + GameUtil.GetDistanceInt() + "\n", screen);
            Assert.Contains("text CurrentPlayDataShowDestroy: 0\n", screen);
            Assert.Contains("text CrystalAbtainedShow: 0\n", screen);
            Assert.Contains("sound: MusicManager game_over", screen);
            Assert.Contains("button RestartBtn: can press", screen);
            NoErrors();
        }

        [Fact]
        public void RetryStartsANewRoundAndSavesTheLast()
        {
            Reset();
            Play();
            Hit();
            var distance = GameUtil.GetDistanceInt();
            var screen = Run("wait 1", "click RestartBtn", "screen");

            Assert.Contains("player: health 1\n", screen);
            Assert.Contains("text DecDistanceShow: 0 m\n", screen);
            Assert.Contains("text ScoreShow: 0\n", screen);
            Assert.DoesNotContain("GameOverHeadTxtShow", screen);
            screen = Run("wait 2", "click TagglePause", "screen");
            Assert.DoesNotContain("text DecDistanceShow: 0 m\n", screen);
            screen = Run("click ShowHistoryPannel", "screen");
            // Reset cleared the records, so total and max distance both equal this one round, and
            // the highest score is the 1 from Hit's close ghost.
            Assert.Contains($"text TotalDistanceShow: {distance} m\n", screen);
            Assert.Contains($"text MaxDistanceShow: {distance} m\n", screen);
            Assert.Contains("text HighestScoreShow: 1\n", screen);
            NoErrors();
        }

        [Fact]
        public void HomeShowsTheMenuAndTheRecordsLast()
        {
            Reset();
            Play();
            Hit();
            var distance = GameUtil.GetDistanceInt();
            var screen = Run("wait 1", "click ReturnToMain", "wait 1", "screen");

            Assert.Contains("button PlayBtn: can press", screen);
            Assert.DoesNotContain("GameOverHeadTxtShow", screen);
            // Errors are checked before Host.Start; the history is then read in the restarted host
            // to show that the records were saved.
            NoErrors();
            Host.Start();
            screen = Run("wait 0.5", "click ShowSettingUI", "click ShowHistoryPannel", "screen");
            Assert.Contains($"text TotalDistanceShow: {distance} m\n", screen);
            Assert.Contains($"text MaxDistanceShow: {distance} m\n", screen);
            Assert.Contains("text HighestScoreShow: 1\n", screen);
        }
    }
}

using System.Linq;
using System.Text.RegularExpressions;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.item;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using brilerel;
using DranoVel;
using GameHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class FlightTest : GameTest
    {
        static SpriteSpawner spared;

        public FlightTest()
        {
            spared = null;
        }

        // The world's comps put ghosts near the start, and one touch ends the entry or the round by
        // luck; before every frame they go back to the pool the game's own way (the spawner's stay
        // while it is spared). Waits run frame by frame for that.
        static string Go(params string[] commands)
        {
            var screen = "";
            foreach (var command in commands)
            {
                var wait = command.StartsWith("wait ");
                var frames = wait ? Mathf.RoundToInt(float.Parse(command.Substring(5)) / Engine.FrameTime) : 1;
                for (var i = 0; i < frames; i++)
                {
                    foreach (var ghost in Engine.SceneObjects.Select(o => o.GetComponent<GhostSpriteController>())
                        .Where(g => g != null && g.gameObject.activeInHierarchy && (spared == null || !spared.genObjects.Contains(g))).ToList())
                    {
                        ObjectPool.Instance.RecycleCleanStatusAsGoRoot(ghost.gameObject);
                    }
                    screen += Run(wait ? "wait " + Engine.FrameTime : command);
                }
            }
            return screen;
        }

        // The data reset in settings makes max energy 1; the Player of the reloaded scene fills up to it.
        static void Charged()
        {
            Go("wait 4", "click ShowSettingUI", "click ShowSettingPannel", "click ResetData", "click Confirm", "click ReturnToMain", "wait 1");
        }

        // Tap to start, then wait out the 2 s (scaled) at the start of a round in which input is ignored.
        static string Fly(float seconds = 4)
        {
            return Go("click PlayBtn", "click TagglePause", "wait " + seconds);
        }

        static Vector3 Velocity()
        {
            return World.Player.GetComponent<Rigidbody>().velocity;
        }

        static bool Border(float v)
        {
            return System.Math.Abs((v % 150 + 150) % 150 - 75) < 20;
        }

        [Fact]
        public void PlayWaitsForTheTapThenTheBirdFliesUp()
        {
            var paused = Go("wait 4", "click PlayBtn", "wait 2", "screen");

            Assert.Contains("text DecDistanceShow: 0 m", paused);
            Assert.Contains("text ScoreShow: 0", paused);
            Assert.Contains("sound: MusicManager main", paused);
            Assert.True(GameManager.Instance.IsPlaying());
            Assert.True(PauseManager.Instance.GetPaused());

            var flying = Go("click TagglePause", "wait 5", "screen");

            Assert.False(PauseManager.Instance.GetPaused());
            Assert.True(int.Parse(Regex.Match(flying, @"text DecDistanceShow: (\d+) m").Groups[1].Value) > 30, flying);
            NoErrors();
        }

        [Fact]
        public void DragSteersTheBirdTowardTheDrag()
        {
            Go("wait 4");
            Fly();
            var before = Velocity();

            Go("drag 100 0");

            Assert.True(Velocity().x > before.x + 10, before + " -> " + Velocity());
            NoErrors();
        }

        [Fact]
        public void SwipeDashesForOneEnergyAndCountsTheDash()
        {
            Charged();
            Fly();

            var screen = Go("swipe 200 0", "screen");

            Assert.Contains("player: energy 0", screen);
            Assert.Equal(240, Velocity().x, 1);
            Assert.Contains("sound: EffectSoundDash dash", screen);
            Assert.Contains("text ScoreShow: 2", screen);
            Assert.Equal(1, PlayerPrefs.GetInt("static:dash_cnt"));
            Assert.Contains("text DashCountShow: 1", Go("click TagglePause", "click ShowHistoryPannel", "screen"));
            NoErrors();
        }

        [Fact]
        public void TapPopsABubbleAndAWaveAtTheBird()
        {
            Charged();
            Fly();

            var screen = Go("tap", "screen");

            var bird = World.Player.transform.position;
            Assert.Contains("player: energy 0", screen);
            Assert.True(Vector3.Distance(Find<PopController>().transform.position, bird) < 3);
            Assert.True(Vector3.Distance(Find<CollectWave>().transform.position, bird) < 3);
            Assert.Contains("sound: EffectSoundPop pop", screen);
            Assert.Contains("sound: EffectSoundWave wave", screen);
            NoErrors();
        }

        [Fact]
        public void EnergyFillsTricklesAndGrowsWithTheScore()
        {
            Go("wait 4", "click ShowSettingUI", "click ShowSettingPannel", "click ResetData", "click Confirm", "click TaggleBar");
            var enegy = World.Player.GetComponent<EnegyController>();
            var dot = enegy.dotEnegy;
            Go("wait 3");
            Assert.Equal(0, enegy.GetEnegy());
            Assert.InRange(enegy.dotEnegy - dot, 0.019f, 0.041f);

            var round = Go("click ReturnToMain", "wait 1") + Fly() + Go("screen");

            Assert.Contains("player: energy 1", round);
            Assert.Contains("slider EnegyShow: 1", round);
            var icons = Find<EnegyUIShow>().transform;
            Assert.Equal(1, icons.Cast<Transform>().Count(t => t.gameObject.activeSelf));
            Assert.Equal(Color.white, icons.GetChild(0).GetComponent<RawImage>().color);
            Go("click PressPopBtn", "wait 0.5");
            enegy = World.Player.GetComponent<EnegyController>();
            Assert.Equal(0, enegy.GetEnegy());
            Assert.InRange(enegy.dotEnegy, 0.02f, 0.031f);
            Assert.InRange(icons.GetChild(0).GetComponent<RawImage>().color.a, 0.2f, 0.22f);
            NoErrors();
        }

        [Fact]
        public void ShortDragsAndSkillsWithoutEnergyDoNothing()
        {
            Go("wait 4");
            Fly();
            var before = Velocity();

            Go("drag 5 0");
            Assert.True(Vector3.Dot(before.normalized, Velocity().normalized) > 0.9998f, before + " -> " + Velocity());
            Go("swipe 0 200");
            Assert.True(Velocity().magnitude < 200);

            var screen = Go("tap", "click PressPopBtn", "wait 0.5", "screen");

            Assert.Null(Find<PopController>());
            Assert.Null(Find<CollectWave>());
            Assert.Contains("text ScoreShow: 0", screen);
            Assert.DoesNotContain("sound: Effect", screen);
            Assert.Equal(0, PlayerPrefs.GetInt("static:dash_cnt"));

            // A ghost touches the bird (placed, as luck would); a tap before the game over panel pauses.
            ObjectPool.Instance.GetObj(PrefabConstant.Ghost1, World.Player.transform.position);
            Run("wait 0.1", "tap");
            Assert.Equal(GameState.GameOver, GameManager.Instance.GameState);
            Assert.Null(Find<PopController>());
            NoErrors();
        }

        [Fact]
        public void TheWorldFollowsTheBirdAndGhostsComeFrom100Metres()
        {
            Go("wait 4");
            spared = Find<SpriteSpawner>();
            Fly(2);
            Assert.Equal(0, SpawnLevelController.GetLevel());
            Assert.Empty(spared.SpawnEnums);

            var bird = World.Player.transform;
            for (var i = 0; i < 1800 && spared != null; i++)
            {
                Go("wait " + Engine.FrameTime);
                if (spared.genObjects.Count > 0)
                {
                    Assert.True(SpawnLevelController.GetLevel() >= 1);
                    Assert.Contains(SpawnEnum.Ghost, spared.SpawnEnums);
                    Assert.True(Vector3.Distance(spared.genObjects[0].transform.position, bird.position) < 100);
                    spared = null;
                }
            }
            Assert.Null(spared);

            // Two rows past the start, and away from a cell border (the grid changes when the bird
            // crosses one), the cells kept are those around the bird's and the ones left are pooled.
            for (var i = 0; i < 600 && (bird.position.y < 300 || Border(bird.position.y) || Border(bird.position.x)); i++)
            {
                Go("wait 0.1");
            }
            Assert.True(bird.position.y >= 300);
            var cell = new Vector2((float)System.Math.Round(bird.position.x / 150), (float)System.Math.Round(bird.position.y / 150));
            var cubes = Engine.SceneObjects.Select(o => o.GetComponent<SpawnCube>()).Where(c => c != null).ToList();
            var shown = cubes.Where(c => c.gameObject.activeSelf).Select(c => new Vector2(c.cubePos.x, c.cubePos.y) - cell).ToList();
            Assert.True(shown.Count >= 9 && shown.All(d => Mathf.Abs(d.x) <= 1 && d.y >= -1 && d.y <= 2), string.Join(",", shown));
            Assert.Contains(cubes, c => !c.gameObject.activeSelf);
            NoErrors();
        }
    }
}

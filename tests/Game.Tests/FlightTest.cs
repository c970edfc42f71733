/*
 * Plays the game through the host's text commands and checks flight: the tap that ends the start
 * pause, drag steering, the dash swipe and pop tap that spend energy, energy refill, and the cells
 * and ghosts kept around the bird. Each test gets a fresh game from GameTest and reads results
 * from the screen text Run returns or from live components such as the bird's Rigidbody. Charged
 * saves data giving one energy, and Fly starts a round and waits until input counts.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.item;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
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
        // The data reset in settings makes max energy 1; the Player of the reloaded scene fills up to it.
        static void Charged()
        {
            Run("wait 4", "click ShowSettingUI", "click ShowSettingPannel", "click ResetData", "click Confirm", "click ReturnToMain", "wait 1");
        }

        // Tap to start, then wait out the 2 s (scaled) at the start of a round in which input is ignored.
        static string Fly(float seconds = 4)
        {
            return Run("click PlayBtn", "click TagglePause", "wait " + seconds);
        }

        static Vector3 Velocity()
        {
            // Vector3 is a struct, so each call returns a snapshot that a later Run does not
            // change.
            return World.Player.GetComponent<Rigidbody>().velocity;
        }

        [Fact]
        public void PlayWaitsForTheTapThenTheBirdFliesUp()
        {
            Assert.Contains("player: position (0.0, 0.0, 0.0)", Run("wait 4", "screen"));
            // PlayBtn starts the round but leaves it paused until TagglePause, so distance and
            // score read 0 while the music already plays.
            var paused = Run("click PlayBtn", "wait 2", "screen");

            Assert.Contains("text DecDistanceShow: 0 m", paused);
            Assert.Contains("text ScoreShow: 0", paused);
            Assert.Contains("sound: MusicManager main", paused);
            Assert.True(GameManager.Instance.IsPlaying());
            Assert.True(PauseManager.Instance.GetPaused());

            var flying = Run("click TagglePause", "wait 5", "screen");

            Assert.False(PauseManager.Instance.GetPaused());
            // The metres are parsed from the screen line: more than 30 m in 5 s shows the bird
            // moving once unpaused, and the full screen is the failure message.
            Assert.True(int.Parse(Regex.Match(flying, @"text DecDistanceShow: (\d+) m").Groups[1].Value) > 30, flying);
            NoErrors();
        }

        [Fact]
        public void DragSteersTheBirdTowardTheDrag()
        {
            Run("wait 4");
            Fly();
            var before = Velocity();

            var camera = GameUtil.GetCameraHolder().transform;
            var facing = camera.up;

            Run("drag 100 0");

            Assert.True(Velocity().x > before.x + 10, before + " -> " + Velocity());
            // The camera keeps still from the touch until 3 s after it, though the bird turned.
            Run("wait 2.9");
            // Assert.Equal goes through Equals, which compares each component exactly rather than
            // with the tolerance of ==, so any camera turn at all fails.
            Assert.Equal(facing, camera.up);
            NoErrors();
        }

        [Fact]
        public void SwipeDashesForOneEnergyAndCountsTheDash()
        {
            Charged();
            Fly();

            var screen = Run("swipe 200 0", "screen");

            Assert.Contains("player: energy 0", screen);
            // xUnit rounds both values to one decimal, so the dash must set the x speed to 240
            // within about 0.05.
            Assert.Equal(240, Velocity().x, 1);
            Assert.Contains("sound: EffectSoundDash dash", screen);
            Assert.Contains("text ScoreShow: 2", screen);
            Assert.Equal(1, PlayerPrefs.GetInt("static:dash_cnt"));
            Assert.Contains("text DashCountShow: 1", Run("click TagglePause", "click ShowHistoryPannel", "screen"));
            NoErrors();
        }

        [Fact]
        public void TapPopsABubbleAndAWaveAtTheBird()
        {
            Charged();
            Fly();

            var screen = Run("tap", "screen");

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
            Run("wait 4", "click ShowSettingUI", "click ShowSettingPannel", "click ResetData", "click Confirm", "click TaggleBar");
            var enegy = World.Player.GetComponent<EnegyController>();
            var dot = enegy.dotEnegy;
            // Over these 3 s the whole energy stays 0 while the fraction dotEnegy grows by 0.019
            // to 0.041, about 0.01 a second.
            Run("wait 3");
            Assert.Equal(0, enegy.GetEnegy());
            Assert.InRange(enegy.dotEnegy - dot, 0.019f, 0.041f);

            var round = Run("click ReturnToMain", "wait 1") + Fly() + Run("screen");

            Assert.Contains("player: energy 1", round);
            Assert.Contains("slider EnegyShow: 1", round);
            var icons = Find<EnegyUIShow>().transform;
            Assert.Equal(1, icons.Cast<Transform>().Count(t => t.gameObject.activeSelf));
            Assert.Equal(Color.white, icons.GetChild(0).GetComponent<RawImage>().color);
            // The pop spends the one energy: half a second later the fraction reads 0.02 to 0.031
            // and the icon's alpha reads 0.2 to 0.22.
            Run("click PressPopBtn", "wait 0.5");
            enegy = World.Player.GetComponent<EnegyController>();
            Assert.Equal(0, enegy.GetEnegy());
            Assert.InRange(enegy.dotEnegy, 0.02f, 0.031f);
            Assert.InRange(icons.GetChild(0).GetComponent<RawImage>().color.a, 0.2f, 0.22f);
            NoErrors();
        }

        [Fact]
        public void ShortDragsAndSkillsWithoutEnergyDoNothing()
        {
            Run("wait 4");
            Fly();
            var before = Velocity();

            Run("drag 5 0");
            // Unit vectors with a dot product above 0.9998 differ by less than about 1.15 degrees,
            // since acos(0.9998) is about 0.02 radians.
            Assert.True(Vector3.Dot(before.normalized, Velocity().normalized) > 0.9998f, before + " -> " + Velocity());
            Run("swipe 0 200");
            // With no energy the swipe gives no dash: the speed stays under 200, whereas the dash
            // test reached 240.
            Assert.True(Velocity().magnitude < 200);

            var screen = Run("tap", "click PressPopBtn", "wait 0.5", "screen");

            Assert.Null(Find<PopController>());
            Assert.Null(Find<CollectWave>());
            Assert.Contains("text ScoreShow: 0", screen);
            Assert.DoesNotContain("sound: Effect", screen);
            Assert.Equal(0, PlayerPrefs.GetInt("static:dash_cnt"));

            // A ghost touches the bird (placed, as luck would); a tap before the game over panel pauses.
            Place(PrefabConstant.Ghost1);
            Run("wait 0.1", "tap");
            Assert.Equal(GameState.GameOver, GameManager.Instance.GameState);
            Assert.Null(Find<PopController>());
            NoErrors();
        }

        [Fact]
        public void TheWorldFollowsTheBirdAndGhostsComeFrom100Metres()
        {
            Run("wait 4");
            var spawner = Find<SpriteSpawner>();
            Fly(2);
            Assert.Equal(0, SpawnLevelController.GetLevel());
            Assert.Empty(spawner.SpawnEnums);

            // Its ghosts go back to the pool before each frame: one is seen in the frame it comes.
            var bird = World.Player.transform;
            // One frame per step, for at most 1800 frames, so the check runs in the very frame a
            // ghost exists, before Run recycles it.
            for (var i = 0; i < 1800 && spawner.genObjects.Count == 0; i++)
            {
                Run("wait " + Engine.FrameTime);
            }
            Assert.True(SpawnLevelController.GetLevel() >= 1);
            Assert.Contains(SpawnEnum.Ghost, spawner.SpawnEnums);
            Assert.True(Vector3.Distance(spawner.genObjects[0].transform.position, bird.position) < 100);

            // When the bird crosses into a cell, the cells out of the window around it (a column aside,
            // a row behind, two ahead) go back to the pool and the missing ones come within 2.4 s. Cells
            // asked for in the cell before may come later, so the crossing must follow 2.5 s in that one.
            var size = Find<SpawnCubeGenManager>().CubeSize;
            // The bird's cell, rounded to whole cells: with cells 20 wide, x 29 gives 1.45, so 1,
            // and x 30 gives 1.5, so 2, because Math.Round sends halves to the even number.
            Func<Vector2> at = () => new Vector2((float)Math.Round(bird.position.x / size), (float)Math.Round(bird.position.y / size));
            var cell = at();
            float entered = Time.time, stayed = 0;
            var kept = 0;
            // Steps of 0.1 s, for at most 180 s, until the cell before the current one was held at
            // least 2.5 s and 2.5 s have passed in this one; the first cell's stay counts from
            // when the loop began.
            for (var i = 0; i < 1800 && (stayed < 2.5f || Time.time < entered + 2.5f); i++)
            {
                Run("wait 0.1");
                // Each step adds the children carrying RecursiveRecycleGoRoot that are still under
                // inactive cells, so a cloud or boost that a cell kept on going back makes kept
                // nonzero.
                kept += Engine.SceneObjects.Select(o => o.GetComponent<SpawnCube>()).Where(c => c != null && !c.gameObject.activeSelf)
                    .Sum(c => c.transform.Cast<Transform>().Count(t => t.GetComponent<RecursiveRecycleGoRoot>() != null));
                if (at() != cell)
                {
                    stayed = Time.time - entered;
                    entered = Time.time;
                    cell = at();
                }
            }
            var shown = Engine.SceneObjects.Select(o => o.GetComponent<SpawnCube>()).Where(c => c != null && c.gameObject.activeSelf)
                .Select(c => new Vector2(c.cubePos.x, c.cubePos.y) - cell).ToList();
            // Exactly 12 active cells, all inside the window of 3 columns (x from -1 to 1) by 4
            // rows (y from -1 to 2), which has 12 places.
            Assert.True(shown.Count == 12 && shown.All(d => Mathf.Abs(d.x) <= 1 && d.y >= -1 && d.y <= 2), cell + ": " + string.Join(",", shown));
            // The cells that went back handed back every cloud and boost they held.
            Assert.Equal(0, kept);
            NoErrors();
        }
    }
}

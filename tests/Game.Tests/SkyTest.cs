/*
 * Checks the sky: the day clock and its forced darkness, the cloud and weather modules that fade
 * in and out, and the ambient sounds tied to them. Fly advances game time in 0.1 s steps, and
 * SkyLines keeps the module lines of a screen dump. ShowsTheChosenSky cross-checks each module's
 * show flag against the dump, its faded material or particle limit, and the sounds heard. Tests
 * force changes through DayManager, the sky managers' RandomTime and the meteor and thunder
 * controls, then fly long enough for the fades to end.
 */
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SkyTest : GameTest
    {
        // Plays on for that much game time.
        static void Fly(float seconds)
        {
            // Needs the round running: the loop ends only as Time.time advances, and it may
            // overshoot by up to one 0.1 s step.
            var end = Time.time + seconds;
            while (Time.time < end)
            {
                Run("wait 0.1");
            }
        }

        static string[] SkyLines(string screen)
        {
            // Hour and background lines are dropped so only the names of shown modules remain.
            return screen.Split('\n').Where(l => l.StartsWith("sky: ") && !l.StartsWith("sky: hour") && !l.StartsWith("sky: background")).ToArray();
        }

        [Fact]
        public void MenuOpensUnderTheDefaultCloudySky()
        {
            var screen = Run("wait 3", "screen");

            Assert.Equal(new[] { "sky: cloudy_sky" }, SkyLines(screen));
            Assert.Contains("sky: hour 10.1\n", screen);
            Assert.Contains("sky: background (0.45, 0.70, 0.95)\n", screen);
            Assert.Contains("sound: WindSound wind\n", screen);
            Assert.DoesNotContain("sound: RainSound", screen);
            Assert.DoesNotContain("sound: HeavyWindSound", screen);
            Assert.True(BackGroundInit.Instance.inited);
            NoErrors();
        }

        [Fact]
        public void DayClockTurnsAnHourIn30SecondsAndThunderDarkensItToMidnight()
        {
            Run("wait 1", "click PlayBtn", "click TagglePause");
            var day = DayManager.Instance;
            var hour = day.now_hour;
            Fly(15);
            // At 30 s per hour, 15 s moves the clock 0.5 hour, checked to ±0.01.
            Assert.InRange(day.now_hour, hour + 0.49f, hour + 0.51f);
            Assert.Contains("sky: background (0.45, 0.70, 0.95)\n", Run("screen"));
            Assert.Equal(0.8f, day.sunLight.intensity, 3);

            hour = day.now_hour;
            day.Force2DarkIn();
            // 11 s after Force2DarkIn the clock reads 0.0 with the dark background, and 6 s more
            // leave it at 0.0.
            Fly(11);
            var dark = Run("screen");
            Fly(6);
            Assert.Contains("sky: hour 0.0\n", dark);
            Assert.Contains("sky: background (0.04, 0.06, 0.15)\n", dark);
            Assert.Contains("sky: hour 0.0\n", Run("screen"));
            Assert.Equal(0.3f, day.sunLight.intensity, 3);

            day.Force2DarkOut();
            Fly(10.5f);
            // 10.5 s after Force2DarkOut the clock is back at the whole hour it had; for example,
            // 10.63 before gives a range of 10 to 10.02.
            Assert.InRange(day.now_hour, (int)hour, (int)hour + 0.02f);
            Assert.Contains("sky: background (0.45, 0.70, 0.95)\n", Run("screen"));
            Assert.Equal(day.DayLight, day.sunLight.color);
            NoErrors();
        }

        [Fact]
        public void SkyChangesShowTheChosenModulesWithTheirSounds()
        {
            Run("wait 1", "click PlayBtn", "click TagglePause");
            // After 125 s the sky is checked, then RandomTime is called on both managers and the
            // check repeats 25 s later.
            Fly(125);
            ShowsTheChosenSky();

            SkyCloudManage.Instance.RandomTime();
            SkyWeatherManage.Instance.RandomTime();
            Fly(25);
            ShowsTheChosenSky();
            NoErrors();
        }

        // Whatever was rolled: the modules faded in are shown and fully faded, the others gone,
        // and wind, heavy wind and rain are heard exactly with cloudy sky, thunder light and rain.
        static void ShowsTheChosenSky()
        {
            var screen = Run("screen");
            var cloud = SkyCloudManage.Instance;
            var weather = SkyWeatherManage.Instance;
            var modules = cloud.GetComponentsInChildren<FadableModule>(true).Concat(weather.GetComponentsInChildren<FadableModule>(true)).ToList();
            // Inactive modules are included, so the count of 13 covers shown and hidden modules
            // alike.
            Assert.Equal(13, modules.Count);
            // Shown modules must appear in the dump in hierarchy order.
            Assert.Equal(modules.Where(m => m.show).Select(m => "sky: " + m.name), SkyLines(screen));
            foreach (var pic in modules.OfType<PicFadableModule>().Where(m => m.show))
            {
                Assert.Equal(pic.Ori_alpha, pic.materials.GetFloat("_Alpha"), 3);
            }
            foreach (var fall in modules.OfType<FadableParticleModule4RainOrSnow>().Where(m => m.show))
            {
                // MaxSize is truncated to int before it is compared with the particle limit.
                Assert.Equal((int)fall.MaxSize, fall.GetComponentInChildren<ParticleSystem>().main.maxParticles);
            }
            Assert.False(weather.rain.show && weather.snow.show);
            var sounds = AmbSoundManager.Instance;
            Assert.Equal(cloud.cloudy_sky.show, Heard(sounds.wind));
            Assert.Equal(cloud.thunder_light.show, Heard(sounds.heavyWind));
            Assert.Equal(weather.rain.show, Heard(sounds.rain));
        }

        // A fade out stops within 1e-6 of silence (AudioController.VolumeFade), so a trace may stay.
        static bool Heard(AudioController sound)
        {
            var source = sound.GetComponent<AudioSource>();
            // The 1e-5 limit sits above that residue.
            return source.isPlaying && source.volume > 1e-5f;
        }

        [Fact]
        public void MeteorsAndThunderComeWithTheirSkyAndStopWhenItGoes()
        {
            Run("wait 1", "click PlayBtn", "click TagglePause");
            var meteors = SkyCloudManage.Instance.meteor_view;
            var thunder = AmbSoundManager.Instance.thunderSound;
            var claps = thunder.GetComponent<AudioSource>().OneShots;
            meteors.FadeIn(false);
            thunder.StartSound();
            // After 10.5 s exactly one meteor must be flying, at its own speed to two decimals.
            Fly(10.5f);
            var meteor = Flying();
            Assert.Single(meteor);
            Assert.Equal(meteor[0].speed, meteor[0].GetComponent<Rigidbody>().velocity.magnitude, 2);
            Assert.Contains("sky: meteor_view\n", Run("screen"));
            Fly(4.5f);
            Assert.NotEmpty(claps);

            meteors.FadeOut();
            thunder.StopSoundGradually();
            // Clap count at the moment the thunder is told to stop; 25 s later it must not have
            // grown.
            var heard = claps.Count;
            Fly(25);
            // By then the meteors are gone and meteor_view has left the dump.
            Assert.Empty(Flying());
            Assert.DoesNotContain("sky: meteor_view", Run("screen"));
            Assert.Equal(heard, claps.Count);
            NoErrors();
        }

        static MeteorSpriteController[] Flying()
        {
            return Engine.SceneObjects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<MeteorSpriteController>()).Where(m => m != null).ToArray();
        }
    }
}

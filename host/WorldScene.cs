// The main scene's world built in code: the bird, camera, managers, sky, sounds and spawners the scripts look up.
using System.Collections.Generic;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.player;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.ui.camera;
using brilerel;
using DranoVel;
using UnityEngine;

namespace GameHost
{
    public static class World
    {
        public static GameObject Player;

        public static void Build()
        {
            // Player is built first because BuildStates copies this field into GameManager.player.
            // If BuildStates ran earlier, it would store null and GameManager.StartGamePlay would
            // then fail on player.SetActive.
            Player = BuildPlayer();
            BuildCamera();
            new GameObject("ObjectHolder").AddComponent<ObjectHolder>();
            BuildStates();
            // BackGroundInit's Start runs only after Build returns and then puts off InitSky by a
            // frame. By then BuildSky has made the sky managers, so MonoSingletion's Instance
            // lookups find those filled-in objects and do not create empty ones.
            new GameObject("BackGroundInit").AddComponent<BackGroundInit>();
            BuildMusic();
            BuildDay();
            BuildSky();
            BuildSounds();
            new GameObject("SkillManager").AddComponent<SkillManager>();
            new GameObject("GameMainEntryStateManager").AddComponent<GameMainEntryStateManager>();
            BuildSpawners();
        }

        /// <summary>
        /// AddComponent on an active object runs Awake at once, so the order of components matters
        /// here.
        /// </summary>
        static GameObject BuildPlayer()
        {
            var player = new GameObject("Player");
            player.tag = "Player";
            Prefabs.Body(player);
            Prefabs.Sphere(player, 1.5f, false);
            player.AddComponent<MoveController>();
            // The FlowTarget is a new top-level object, not a child of the player, so it does not
            // move with the player's transform.
            player.AddComponent<OutForceReceiver>().target = new GameObject("FlowTarget").transform;
            player.AddComponent<PlayerSpriteHealthManager>();
            player.AddComponent<EnegyController>();
            var act = player.AddComponent<SpriteActManager>();
            // SpriteActManager is added on the line above so that PlayerController.Awake, which
            // runs inside this AddComponent, finds it with GetComponent and sets Instance. The
            // assignment then stores the same component again.
            player.AddComponent<PlayerController>().m_SpriteActManager = act;
            player.AddComponent<PlayerCollidar>();
            var parrot = Prefabs.Child(Prefabs.Child(player, "FlyBody"), "Parrot");
            parrot.AddComponent<Animator>();
            parrot.AddComponent<AnimationController>();
            var danger = Prefabs.Child(player, "DangerDector");
            // The detector gets its own sphere on a child, sized by DangerDector.distance. It
            // passes true where the player's body sphere passes false.
            Prefabs.Sphere(danger, DangerDector.distance, true);
            var dector = danger.AddComponent<DangerDector>();
            dector.Material = Blank.Material();
            dector.normalColor = new Color(1f, 1f, 1f, 0.3f);
            dector.dangerColor = new Color(1f, 0.2f, 0.2f, 1f);
            // The ghost list starts empty.
            dector.ghostList = new List<GhostSpriteController>();
            return player;
        }

        static void BuildCamera()
        {
            var holder = new GameObject("CameraHolder");
            // The holder sits 80 units back on z. CameraEffet shakes the child camera's
            // localPosition, so each shake is an offset from wherever the holder is.
            holder.transform.position = new Vector3(0, 0, -80);
            Prefabs.Body(holder);
            holder.AddComponent<CameraController>();
            var camera = Prefabs.Child(holder, "Main Camera");
            camera.tag = "MainCamera";
            // The MainCamera tag lets Unity's Camera.main return this camera.
            camera.AddComponent<Camera>();
            camera.AddComponent<CameraEffet>();
        }

        static void BuildStates()
        {
            var manager = new GameObject("GameManager").AddComponent<GameManager>();
            manager.player = Player;
            var state = new GameObject("GamePlayState");
            // This object stays inactive until GameManager.StartGamePlay switches it off and on,
            // which runs its OnEnable again each round.
            state.SetActive(false);
            state.AddComponent<GamePlayStateManager>()._CleanArea = new GameObject("CleanArea");
            manager.gamePlayState = state;
            var zen = new GameObject("ZenState");
            // Zen stays inactive until GameManager.StartZen activates it.
            zen.SetActive(false);
            // The two zen children get different cube sizes, 200 and 100.
            Prefabs.Child(zen, "ZenWorldGenerator").AddComponent<FlowPosSpawnCubeManager>().CubeSize = 200;
            Prefabs.Child(zen, "ZenAmbient").AddComponent<SpawnCubeGenManager4Zen>().CubeSize = 100;
            manager.zenState = zen;
        }

        static void BuildMusic()
        {
            var music = new GameObject("MusicManager");
            var manager = music.AddComponent<MusicManager>();
            // MusicManager requires an AudioSource, so AddComponent has already added one here.
            // That one source plays every clip on a loop, including the game over clip.
            music.GetComponent<AudioSource>().loop = true;
            manager.logo = Blank.Clip("logo", 5);
            manager.entry = Blank.Clip("entry", 120);
            manager.main = Blank.Clip("main", 180);
            manager.gameOver = Blank.Clip("game_over", 10);
        }

        static void BuildDay()
        {
            var sun = new GameObject("Sun").AddComponent<Light>();
            var day = new GameObject("DayManager").AddComponent<DayManager>();
            day.sunLight = sun;
            // The day starts at hour 10. The eight colors give a light and a background for each
            // of night, dawn, day and dusk.
            day.now_hour = 10;
            day.NightLight = new Color(0.35f, 0.4f, 0.6f, 1f);
            day.NightBackgroud = new Color(0.04f, 0.06f, 0.15f, 1f);
            day.DawnLight = new Color(1f, 0.75f, 0.55f, 1f);
            day.DawnBackgroud = new Color(0.95f, 0.6f, 0.45f, 1f);
            day.DayLight = new Color(1f, 0.97f, 0.9f, 1f);
            day.DayBackgroud = new Color(0.45f, 0.7f, 0.95f, 1f);
            day.DuskLight = new Color(1f, 0.6f, 0.4f, 1f);
            day.DuskBackgroud = new Color(0.85f, 0.45f, 0.4f, 1f);
        }

        static void BuildSky()
        {
            // Each cloud module is an inactive child of this manager, built by Pic or Module
            // below.
            var cloud = new GameObject("SkyCloudManage").AddComponent<SkyCloudManage>();
            cloud.w_far_thick = Pic(cloud.gameObject, "w_far_thick", 1f, 0.9f);
            cloud.w_far_thin = Pic(cloud.gameObject, "w_far_thin", 0.6f, 0.6f);
            cloud.w_cloud_thin = Pic(cloud.gameObject, "w_cloud_thin", 0.6f, 0.6f);
            cloud.w_cloud_thick = Pic(cloud.gameObject, "w_cloud_thick", 1f, 0.9f);
            cloud.thunder_cloud = Pic(cloud.gameObject, "thunder_cloud", 1f, 1f);
            cloud.thunder_light = Module<FadableParticleModule>(cloud.gameObject, "thunder_light");
            cloud.cloudy_sky = Pic(cloud.gameObject, "cloudy_sky", 0.8f, 0.8f);
            cloud.w_fog = Pic(cloud.gameObject, "w_fog", 0.5f, 0.5f);
            cloud.star_view = Module<FadableParticleModule>(cloud.gameObject, "star_view");
            cloud.meteor_view = Module<MeteorFadableModule>(cloud.gameObject, "meteor_view");
            cloud.less_cloud = Pic(cloud.gameObject, "less_cloud", 0.4f, 0.4f);
            var weather = new GameObject("SkyWeatherManage").AddComponent<SkyWeatherManage>();
            weather.rain = Module<FadableParticleModule4RainOrSnow>(weather.gameObject, "rain");
            weather.snow = Module<FadableParticleModule4RainOrSnow>(weather.gameObject, "snow");
        }

        /// <summary>
        /// The child is made inactive before the component is added, so the component's Awake does
        /// not run until something activates it.
        /// </summary>
        static T Module<T>(GameObject parent, string name) where T : FadableModule
        {
            var go = Prefabs.Child(parent, name);
            go.SetActive(false);
            // This check matches the exact type only. MeteorFadableModule gets no particles, but a
            // subclass of it would.
            if (typeof(T) != typeof(MeteorFadableModule))
            {
                Prefabs.Particles(go);
            }
            return go.AddComponent<T>();
        }

        static PicFadableModule Pic(GameObject parent, string name, float alpha, float colorAlpha)
        {
            // PicFadableModule is not the meteor type, so every picture module gets particles as
            // well. Its two alpha values go into Ori_alpha and Ori_color_alpha.
            var module = Module<PicFadableModule>(parent, name);
            module.materials = Blank.Material();
            module.Ori_alpha = alpha;
            module.Ori_color_alpha = colorAlpha;
            return module;
        }

        static void BuildSounds()
        {
            var amb = new GameObject("AmbSoundManager");
            Sound<RainSound>(amb, "RainSound").rain = Blank.Clip("rain", 30);
            Sound<WindSound>(amb, "WindSound").wind = Blank.Clip("wind", 30);
            Sound<HeavyWindSound>(amb, "HeavyWindSound").wind = Blank.Clip("heavy_wind", 30);
            foreach (var s in amb.GetComponentsInChildren<AudioSource>()) s.loop = true; // rain, wind, heavy wind; not thunder, added below
            // Thunder gets an array of three clips, not a single clip.
            Sound<ThunderSound>(amb, "ThunderSound").thunders = Blank.Clips("thunder", 3);
            amb.AddComponent<AmbSoundManager>();
            // The effect sounds sit under their own parent, so the loop setting above does not
            // reach them. Each one's clip is set directly on its AudioSource.
            var effects = new GameObject("EffectSounds");
            Sound<EffectSoundHit>(effects, "EffectSoundHit").GetComponent<AudioSource>().clip = Blank.Clip("hit", 0.5f);
            Sound<EffectSoundHeal>(effects, "EffectSoundHeal").GetComponent<AudioSource>().clip = Blank.Clip("heal", 0.5f);
            Sound<EffectSoundDash>(effects, "EffectSoundDash").GetComponent<AudioSource>().clip = Blank.Clip("dash", 0.5f);
            Sound<EffectSoundPop>(effects, "EffectSoundPop").GetComponent<AudioSource>().clip = Blank.Clip("pop", 0.5f);
            Sound<EffectSoundWave>(effects, "EffectSoundWave").GetComponent<AudioSource>().clip = Blank.Clip("wave", 0.5f);
        }

        static T Sound<T>(GameObject parent, string name) where T : Component
        {
            // The AudioSource is added before T, so T's Awake can already find it on the same
            // object.
            var go = Prefabs.Child(parent, name);
            go.AddComponent<AudioSource>();
            return go.AddComponent<T>();
        }

        static void BuildSpawners()
        {
            new GameObject("SpawnCubeGenManager").AddComponent<SpawnCubeGenManager>().CubeSize = 450;
            new GameObject("InitGenFlow").AddComponent<InitGenFlow>();
            var flows = new GameObject("FlowGenerator");
            flows.AddComponent<PlayerPos>();
            flows.AddComponent<GenGlowFlow>();
            var around = new GameObject("SpawnPositions");
            around.AddComponent<PlayerPos>();
            // Eight points are spread evenly on an ellipse with an x radius of 70 and a y radius
            // of 90. For example, i = 2 gives an angle of π/2 and the point (0, 90, 0), and i = 4
            // gives π and (-70, 0, 0).
            var points = new GameObject[8];
            for (var i = 0; i < points.Length; i++)
            {
                var angle = i * Mathf.PI * 2 / points.Length;
                points[i] = Prefabs.Child(around, "SpawnPosition" + i, new Vector3(Mathf.Cos(angle) * 70, Mathf.Sin(angle) * 90, 0));
            }
            // The spawner gets these eight points, an empty spawn list and a missile cap of 0. The
            // level controller below is given this same spawner.
            var spawner = new GameObject("EnemySpawner").AddComponent<SpriteSpawner>();
            spawner.spawPosition = points;
            spawner.SpawnEnums = new List<SpawnEnum>();
            spawner.maxActiveMissile = 0;
            new GameObject("SpawnLevelController").AddComponent<SpawnLevelController>().EnemySpawner = spawner;
        }
    }
}

// Stand-in for the game's prefab assets: each prefab the scripts load by path, built with the objects and values they read.
using _11SkyLegend.Scripts.Gameplay.game.common;
using _11SkyLegend.Scripts.Gameplay.game.item;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using brilerel;
using DefaultNamespace;
using DranoVel;
using UnityEngine;
using UnityEngine.UI;

namespace GameHost
{
    public static class Prefabs
    {
        public static void Register()
        {
            Engine.RegisterPrefab(PrefabConstant.Ghost1, root => Ghost(root, 20, 12));
            Engine.RegisterPrefab(PrefabConstant.Ghost2, root => Ghost(root, 24, 15));
            Engine.RegisterPrefab(PrefabConstant.Ghost3, root => Ghost(root, 30, 20));
            Engine.RegisterPrefab(PrefabConstant.FlowTail, root => Flow(root, 30, 60));
            Engine.RegisterPrefab(PrefabConstant.FlowTailBoost, root => Flow(root, 50, 90));
            Engine.RegisterPrefab(SpawnPrefabPath.get(SpawnEnum.Cloud), root => root.AddComponent<CloudController>());
            Engine.RegisterPrefab(SpawnPrefabPath.get(SpawnEnum.LightCloud), root => root.AddComponent<CloudController>());
            Engine.RegisterPrefab(PrefabConstant.Boost, Boost);
            Engine.RegisterPrefab(PrefabConstant.EnegyPart, EnegyPart);
            Engine.RegisterPrefab(PrefabConstant.Coin, Coin);
            Engine.RegisterPrefab(SpawnPrefabPath.get(SpawnEnum.Pop), Pop);
            Engine.RegisterPrefab(PrefabConstant.Meteor, Meteor);
            Engine.RegisterPrefab(PrefabConstant.SpawnCubeGenAm, root => Cube(root, true, true));
            Engine.RegisterPrefab(PrefabConstant.SpawnCubeGenAm4Zen, root => Cube(root, true, false));
            Engine.RegisterPrefab(PrefabConstant.SpawnCubeGenAmEmpty, root => Cube(root, false, false));
            Engine.RegisterPrefab(PrefabConstant.FlowPosCube, ZenCube);
            Engine.RegisterPrefab(PrefabConstant.FlowPos, FlowPos);
            Engine.RegisterPrefab(PrefabConstant.Comp0, root => root.AddComponent<Comp0>());
            Engine.RegisterPrefab(PrefabConstant.Comp1, root => root.AddComponent<Comp1>());
            Engine.RegisterPrefab(PrefabConstant.Comp2, root => root.AddComponent<Comp2>());
            Engine.RegisterPrefab(PrefabConstant.Comp3, root => root.AddComponent<Comp3>());
            Engine.RegisterPrefab(PrefabConstant.Comp4, root => root.AddComponent<Comp4>());
            Engine.RegisterPrefab(PrefabConstant.Comp5, Comp5);
            Engine.RegisterPrefab(PrefabConstant.Comp6, root => root.AddComponent<Comp6>());
            Engine.RegisterPrefab(PrefabConstant.Comp7, root => root.AddComponent<Comp7>());
            Engine.RegisterPrefab("Prefabs/Gameplay/03.Items/HealStream", HealStream);
            Engine.RegisterPrefab(PrefabConstant.DamageFog, Effect);
            Engine.RegisterPrefab(PrefabConstant.GhostExplosion, Effect);
            Engine.RegisterPrefab(PrefabConstant.GhostVanish, Effect);
            Engine.RegisterPrefab(PrefabConstant.ExplosionBoost, Effect);
            Engine.RegisterPrefab(PrefabConstant.CollectWave, CollectWave);
            Engine.RegisterPrefab(PrefabConstant.DropRing, ImageRing);
        }

        internal static GameObject Child(GameObject parent, string name, Vector3 localPosition = default(Vector3))
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            go.transform.localPosition = localPosition;
            return go;
        }

        internal static SphereCollider Sphere(GameObject go, float radius, bool trigger)
        {
            var collider = go.AddComponent<SphereCollider>();
            collider.radius = radius;
            collider.isTrigger = trigger;
            return collider;
        }

        internal static Rigidbody Body(GameObject go)
        {
            var body = go.AddComponent<Rigidbody>();
            body.useGravity = false;
            return body;
        }

        internal static ParticleSystem Particles(GameObject go)
        {
            var particles = go.AddComponent<ParticleSystem>();
            go.GetComponent<ParticleSystemRenderer>().material = Blank.Material();
            return particles;
        }

        static TrailRenderer Trail(GameObject go)
        {
            var trail = go.AddComponent<TrailRenderer>();
            trail.material = Blank.Material();
            return trail;
        }

        static void Ghost(GameObject root, float maxSpeed, float lifeTime)
        {
            root.tag = "Ghost";
            root.AddComponent<GhostSpriteController>();
            Body(root);
            Sphere(root, 2, false);
            var body = Child(root, "Body");
            body.AddComponent<MeshRenderer>().material = Blank.Material(new Color(0.6f, 0.8f, 1f, 1f));
            var glow = Child(root, "Glow");
            var countDown = root.AddComponent<GhostCountDown>();
            countDown._MeshRenderer = body.GetComponent<MeshRenderer>();
            countDown._ParticleSystem = Particles(glow);
            countDown.totalLifeTime = lifeTime;
            root.AddComponent<DropModule>();
            var attract = Child(root, "AttractMove");
            Sphere(attract, DangerDector.distance * 4, true);
            var move = attract.AddComponent<AttractMove>();
            move.MaxSpeed = maxSpeed;
            move.start_speed = 4;
            move.accelerateMultip = 0.5f;
            move.start_zRotateSpeed = 2;
            move.rotateAccelerate = 2;
            move.MaxRotateSpeed = 8;
            var trail = Child(attract, "Trail");
            Trail(trail);
            trail.SetActive(false);
        }

        static void Flow(GameObject root, float minSpeed, float maxSpeed)
        {
            root.AddComponent<RiverTrailSprite>();
            root.AddComponent<FlowCountDown>().totalLifeTime = 60;
            Body(root);
            var move = Child(root, "FlowMove").AddComponent<FlowMove>();
            move.MinSpeed = minSpeed;
            move.MaxSpeed = maxSpeed;
            move.start_zRotateSpeed = 1;
            move.MaxRotateSpeed = 3;
            move.changeSpeedRate = 1;
            var rotate = Child(root, "Rotate");
            rotate.AddComponent<Rotate>().speed = 90;
            Trail(Child(rotate, "Trail"));
            var detector = Child(root, "FlowPosDetector");
            detector.AddComponent<FlowPosDetector>();
            Sphere(detector, 30, true);
            var zone = Child(root, "FlowZone");
            zone.tag = TagConstant.FlowZone;
            Sphere(zone, 8, true);
        }

        static void Boost(GameObject root)
        {
            root.tag = "Boost";
            root.AddComponent<RootSpriteController>();
            Sphere(root, 2, true);
        }

        static void EnegyPart(GameObject root)
        {
            root.tag = "Boost";
            root.AddComponent<EnegyPartCountDown>().totalLifeTime = 20;
            Sphere(root, 2, true);
        }

        static void Coin(GameObject root)
        {
            root.tag = "Crystal";
            root.AddComponent<CrystalController>();
            Sphere(root, 2, false);
        }

        static void Pop(GameObject root)
        {
            var pop = root.AddComponent<PopController>();
            pop.PopSize = 30;
            pop.lifeTime = 1;
            Sphere(root, 0.5f, true);
        }

        static void Meteor(GameObject root)
        {
            var meteor = root.AddComponent<MeteorSpriteController>();
            meteor.speed = 60;
            meteor.lifeTime = 10;
            Body(root);
        }

        static void Cube(GameObject root, bool filled, bool comps)
        {
            root.AddComponent<SpawnCube>();
            root.AddComponent<BoxCollider>().isTrigger = true;
            if (!filled)
            {
                return;
            }
            Spawner(root, SpawnEnum.Cloud, 3, 0.7f, 10, 20).dumyRate = 10;
            Spawner(root, SpawnEnum.LightCloud, 2, 0.5f, 0, 10);
            Spawner(root, SpawnEnum.Boost, 2, 0.5f, 0, 0);
            if (comps)
            {
                var spawner = root.AddComponent<CompElementIntensityCombineSpawner>();
                spawner.SpawnCount = 1;
                spawner.SpawnProbability = 30;
            }
        }

        static IntensityCombineSpawner Spawner(GameObject go, SpawnEnum prefab, int count, float probability, int z, int zRnd)
        {
            var spawner = go.AddComponent<IntensityCombineSpawner>();
            spawner.PrefabEnum = prefab;
            spawner.SpawnCount = count;
            spawner.SpawnProbability = probability;
            spawner.zValue = z;
            spawner.zRnd = zRnd;
            return spawner;
        }

        static void ZenCube(GameObject root)
        {
            root.AddComponent<SpawnCube>();
            root.AddComponent<BoxCollider>().isTrigger = true;
            var spawner = root.AddComponent<IntensityCombineSpawner>();
            spawner.prefabObjPath = PrefabConstant.FlowPos;
            spawner.SpawnCount = 1;
            spawner.SpawnProbability = 1;
        }

        static void FlowPos(GameObject root)
        {
            root.tag = "FlowPos";
            root.AddComponent<FlowPos>();
            Sphere(root, 5, true);
            var gen = root.AddComponent<FlowPosGen>();
            gen.MaxNum = 4;
            gen.RadiusSize = 20;
            gen.eachRate = 50;
        }

        static void Comp5(GameObject root)
        {
            root.AddComponent<Rotate>();
            var patrol = Child(root, "Patrol");
            patrol.AddComponent<PatrolMove>();
            patrol.AddComponent<Comp5>();
            patrol.AddComponent<HealController>();
            Sphere(patrol, 20, true);
        }

        static void HealStream(GameObject root)
        {
            root.AddComponent<HealStream>();
            Particles(root);
            root.AddComponent<ParticleController>();
        }

        static void Effect(GameObject root)
        {
            Particles(root);
            root.AddComponent<ParticleController>();
        }

        static void CollectWave(GameObject root)
        {
            root.AddComponent<LineRenderer>().material = Blank.Material();
            Sphere(root, 1, true);
            var wave = root.AddComponent<CollectWave>();
            wave.MaxSize = 40;
            wave.SpreadTime = 1;
        }

        static void ImageRing(GameObject root)
        {
            var image = root.AddComponent<Image>();
            image.sprite = Blank.Sprite();
            root.AddComponent<LoadRingShow>();
        }
    }
}

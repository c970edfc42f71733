/*
 * Spawns pooled sprites at random spawn points around the player while the game is playing. A
 * coroutine checks every 0.1 seconds. When RoundSwitch is on, it waits a random delay and spawns
 * one sprite if the live count is under maxActiveMissile. Update flips RoundSwitch on a timer,
 * which alternates spawning and rest periods. genObjects holds the live count, and it changes only
 * through Add and InfoDie.
 */
using System.Collections;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DefaultNamespace;
using UnityEngine;
using Random = UnityEngine.Random;
namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    public class SpriteSpawner : MonoBehaviour
    {
        /// <summary>
        /// Cap on the genObjects count. It is checked after the random wait, just before each
        /// spawn.
        /// </summary>
        public int maxActiveMissile;

        [SerializeField]
        private GameObject objectHolder;

        public float minSpamMissileDelay = 0.5f;

        public float maxSpamMissileDelay = 2f;

        public GameObject[] spawPosition;

        /// <summary>
        /// A null handle means the loop is not running; StartSpawn uses this so the loop never runs
        /// twice.
        /// </summary>
        private Coroutine spamMissiles;
        public List<RootSpriteController> genObjects;

        [SerializeField]
        private GameObject player;
        public int showNum = 0;

        /// <summary>
        /// Read in Update while RoundSwitch is off: the seconds spawning stays paused before it is
        /// switched back on.
        /// </summary>
        public float RoundContinousTime_Last = 3;
        /// <summary>
        /// Read in Update while RoundSwitch is on: the seconds spawning lasts before it pauses.
        /// With the defaults, a cycle is about 5 seconds on and 3 off.
        /// </summary>
        public float RoundIntervalTime_Rest  = 5;
        public bool RoundSwitch = true;

        /// <summary>
        /// Shared timer for both phases; it is reset to 0 on every flip.
        /// </summary>
        public float RoundIntervalTime = 0;

        public List<SpawnEnum> SpawnEnums;

        private System.Random random = new System.Random();

        public void OnEnable()
        {
            // A new list on every enable, so sprites counted before a disable no longer count
            // toward the cap.
            genObjects = new List<RootSpriteController>();
            player = GameUtil.GetPlayer();
            objectHolder = GameUtil.GetHolder();
            StartSpawn();
        }

        /// <summary>
        /// The loop is stopped and its handle dropped, so the next enable starts it again.
        /// </summary>
        public void OnDisable()
        {
            StopCoroutine(spamMissiles);
            spamMissiles = null;
        }

        public void StartSpawn()
        {
            if (spamMissiles == null)
            {
                spamMissiles = StartCoroutine(SpamMissiles());
            }
        }

        private IEnumerator SpamMissiles()
        {
            while (true)
            {
                // Short poll so the loop yields every 0.1 seconds even while spawning is paused or
                // the game is not playing.
                yield return new WaitForSeconds(0.1f);
                if (RoundSwitch)
                {
                    if (MonoSingletion<GameManager>.Instance.IsPlaying())
                    {
                        // Float Random.Range can return either end, so the wait is between 0.5 and
                        // 2 seconds with the defaults.
                        yield return new WaitForSeconds(Random.Range(
                            minSpamMissileDelay, maxSpamMissileDelay));
                        if (GetGenObj().Count < maxActiveMissile)
                        {
                            // Integer Random.Range excludes the upper bound, so the index is
                            // always valid; spawPosition needs at least one entry.
                            var spawnPoint = spawPosition[Random.Range(0, spawPosition.Length)];
                            var spawned = MonoSingletion<ObjectPool>.Instance.GetObj(
                                objectHolder.transform,
                                spawnPoint.transform.position,
                                SpawnPrefabPath.get(GetRandom())
                            );
                            initSpawedSprite(spawned);
                        }
                    }
                }
            }
        }

        private void initSpawedSprite(GameObject go)
        {
            // The spawned prefab must carry a RootSpriteController, with an AttractMove on it or
            // below it.
            var initAble = go.GetComponent<RootSpriteController>();

            initAble.init(this);

            var attractSprite = initAble.GetComponentInChildren<AttractMove>();

            // Sends the sprite toward the player object captured in OnEnable.
            attractSprite.SetTarget(player.transform);

            initAble.transform.parent = objectHolder.transform;
            // Enabled only after init, target and parent are set.
            initAble.enabled = true;
        }

        

        private List<RootSpriteController> GetGenObj()
        {
            return genObjects;
        }

        public void Add(RootSpriteController rootSpriteController)
        {
            genObjects.Add(rootSpriteController);
        }

        public void InfoDie(RootSpriteController rootSpriteController)
        {
            genObjects.Remove(rootSpriteController);
        }

        public SpawnEnum GetRandom()
        {
            // Next(Count) returns 0..Count-1, so each entry is equally likely; SpawnEnums needs at
            // least one entry.
            var next = random.Next(SpawnEnums.Count);
            return SpawnEnums[next];
        }

        public void Update()
        {
            // Mirrors the live count into a public field.
            showNum = genObjects.Count;


            if (!RoundSwitch)
            {
                RoundIntervalTime += Time.deltaTime;
                // Example: with RoundContinousTime_Last 3, spawning resumes on the first frame
                // after 3 seconds of pause have added up.
                if (RoundIntervalTime > RoundContinousTime_Last)
                {
                    RoundSwitch = true;
                    RoundIntervalTime = 0;
                    return;
                }
            }
            else
            {
                RoundIntervalTime += Time.deltaTime;
                if (RoundIntervalTime > RoundIntervalTime_Rest)
                {
                    RoundSwitch = false;
                    RoundIntervalTime = 0;
                    return;
                }
            }
        }
    }
}

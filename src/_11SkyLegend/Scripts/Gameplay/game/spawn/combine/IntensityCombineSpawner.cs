/*
 * Cell spawner for one prefab, chosen either by a fixed path or by SpawnEnum. Spawn stores the
 * region and queues spawning at this level and the call that passes the same region down to child
 * spawners of this type. This level is skipped when MathUtil.Rate100(dumyRate) is true. Otherwise
 * SpawnCount attempts are queued, each kept with probability SpawnProbability. Each kept object is
 * parented here and spread over the whole region, with a random depth offset.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class IntensityCombineSpawner : RecursiveRecycleGoRoot, ISpawner
    {
        public int SpawnCount;

        /// <summary>
        /// A fraction, unlike the percentage-style values elsewhere. Example: 0.3 keeps about 30%
        /// of attempts, and 1 or more keeps every one.
        /// </summary>
        public float SpawnProbability;

        public SpawnEnum PrefabEnum;

        public int zRnd;

        public int dumyRate;

        private Vector3 SpawnRange;

        public int zValue;

        public string prefabObjPath;


        public void Spawn(Vector3 fatherRange)
        {
            SpawnRange = fatherRange;
            AsyncUtil.Asyn(SpawnThisLevel);
            AsyncUtil.Asyn(SpawnNextLevel);
        }

        private void SpawnThisLevel()
        {
            if (MathUtil.Rate100(dumyRate))
            {
                return;
            }

            if (string.IsNullOrEmpty(GetPrefabPath()))
            {
                return;
            }

            var this_inner_iteration_value = 0;
            // Post-increment: this runs exactly SpawnCount times, and none when SpawnCount is zero
            // or less.
            while ((this_inner_iteration_value++) < SpawnCount)
            {
                AsyncUtil.Asyn(SpawnOneAtThisLevel);
            }
        }

        private void SpawnNextLevel()
        {
            // Direct children only; each child spawner then recurses into its own children.
            foreach (Transform child in transform)
            {
                var childSpawner = child.GetComponent<IntensityCombineSpawner>();
                if (childSpawner != null)
                {
                    childSpawner.Spawn(SpawnRange);
                }
                //这里不要变动transform才能够被foreach
            }
        }

        private void SpawnOneAtThisLevel()
        {
            // Random.value is in 0..1, so an attempt survives when the roll is at or below
            // SpawnProbability.
            if (Random.value > SpawnProbability)
            {
                return;
            }

            var gameObject = MonoSingletion<ObjectPool>.Instance.GetObj(
                GetPrefabPath(),
                Vector3.zero);
            gameObject.transform.parent = transform;
            gameObject.transform.localPosition =
                new Vector3(
                    Random.Range(-SpawnRange.x / 2, SpawnRange.x / 2),
                    Random.Range(-SpawnRange.y / 2, SpawnRange.y / 2),
                    zValue + MathUtil.Rnd(zRnd)
                );
        }

        private string GetPrefabPath()
        {
            // A non-empty path set in the inspector takes priority over PrefabEnum.
            if (!string.IsNullOrEmpty(prefabObjPath))
            {
                return prefabObjPath;
            }

            return SpawnPrefabPath.get(PrefabEnum);
        }


        public override void CleanSelf()
        {
        }
    }
}

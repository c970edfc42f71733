/*
 * Cell spawner that scatters randomly chosen comp element prefabs. Spawn stores the region it was
 * given and queues two steps through AsyncUtil: spawning at this level and passing the same region
 * to child IntensityCombineSpawner components. This level is skipped entirely when
 * MathUtil.Rate100(dumyRate) is true. Otherwise SpawnCount single attempts are queued, each kept
 * only when MathUtil.Rate100(SpawnProbability) is true. Each kept object is parented here and
 * placed in the central part of the region at depth zValue.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class CompElementIntensityCombineSpawner : RecursiveRecycleGoRoot, ISpawner
    {
        public int SpawnCount;

        public int SpawnProbability;

        public int dumyRate;

        /// <summary>
        /// The seven prefab names this spawner chooses from. They are filled per instance in the
        /// constructor and picked by index in GetPrefabName.
        /// </summary>
        private List<string> compEle1List = new List<string>();

        private Vector3 SpawnRange;

        public int zValue;

        CompElementIntensityCombineSpawner()
        {
            compEle1List.Add("comp1");
            compEle1List.Add("comp2");
            compEle1List.Add("comp3");
            compEle1List.Add("comp4");
            compEle1List.Add("comp5");
            compEle1List.Add("comp6");
            compEle1List.Add("comp7");
        }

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

            // Post-increment compares the old value, so the loop runs exactly SpawnCount times.
            // Example: 3 runs for 0, 1 and 2, then stops at 3 < 3. A SpawnCount of zero or less
            // runs none.
            var this_inner_iteration_value = 0;
            while ((this_inner_iteration_value++) < SpawnCount)
            {
                AsyncUtil.Asyn(SpawnOneAtThisLevel);
            }
        }

        private void SpawnNextLevel()
        {
            // Walks only direct children that are IntensityCombineSpawner; those recurse further
            // through their own SpawnNextLevel.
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
            if (!MathUtil.Rate100(SpawnProbability))
            {
                return;
            }

            var gameObject = MonoSingletion<ObjectPool>.Instance.GetObj(
                GetPrefabPath(),
                Vector3.zero);
            // Parented here so the object is placed in this spawner's local space and is walked
            // when the tree is recycled.
            gameObject.transform.parent = transform;
            gameObject.transform.localPosition =
                new Vector3(
                    Random.Range(-SpawnRange.x / 3, SpawnRange.x / 3),
                    Random.Range(-SpawnRange.y / 3, SpawnRange.y / 3),
                    zValue);
        }

        private string GetPrefabPath()
        {
            return
                "Prefabs/Gameplay/02.Ambient/Comp/CompElement/" + GetPrefabName();
        }

        private string GetPrefabName()
        {
            SpawnLevelController.GetLevel();
            // The name is picked by index from MathUtil.Rnd over the list's count.
            int i = MathUtil.Rnd(compEle1List.Count);
            return compEle1List[i];
        }


        /// <summary>
        /// There is no state of its own to reset when the tree is recycled.
        /// </summary>
        public override void CleanSelf()
        {
        }
    }
}

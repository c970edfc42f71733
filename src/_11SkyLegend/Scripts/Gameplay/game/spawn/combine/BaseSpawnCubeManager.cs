/*
 * Keeps a grid of pooled cells, each CubeSize world units wide, around the player. Gen fills the
 * missing cells in a window around the player's cell: XAxis_spawnCubeSizeRadius columns to each
 * side, spawnCubeSizeRadius rows above and yMin_spawnCubeSizeRadius rows below. Clean recycles
 * cells outside that window. Both run on a repeating AsyncUtil schedule from Start, and again
 * through CubesUpdate whenever a cell sees the player enter or leave. New cells are built after a
 * delay that grows with distance, and cubers only records a cell once it is built. Subclasses
 * choose the prefab.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public abstract class BaseSpawnCubeManager : MonoBehaviour
    {
        public int spawnCubeSizeRadius = 2;
        /// <summary>
        /// Rows kept below the player's cell. It is protected, not public, so only subclasses
        /// change it.
        /// </summary>
        protected int yMin_spawnCubeSizeRadius = 1;

        public int XAxis_spawnCubeSizeRadius = 1;

        private Coroutine _cleanCoroutine;

        private Coroutine _genCoroutine;

        public bool gening = false;

        public int CubeSize = 50;

        /// <summary>
        /// Built cells by grid index. V2Pair compares by value, so a fresh pair with the same x and
        /// y finds the same cell.
        /// </summary>
        private Dictionary<V2Pair, SpawnCube> cubers = new Dictionary<V2Pair, SpawnCube>();

        /// <summary>
        /// Holds every coroutine started by Start and addIfAbsent so OnDestroy can stop them.
        /// </summary>
        private List<Coroutine> CoroutineHolder = new List<Coroutine>();

        /// <summary>
        /// Static, so it affects every manager at once. When true, cells are queued with no delay.
        /// </summary>
        public static bool instant = false;


        public abstract string GetPrefabPath();

        private void OnDestroy()
        {
            foreach (var coroutine in CoroutineHolder)
            {
                AsyncUtil.StopCoroutine(coroutine);
            }

            if (_cleanCoroutine != null)
            {
                AsyncUtil.StopCoroutine(_cleanCoroutine);
            }

            if (_genCoroutine != null)
            {
                AsyncUtil.StopCoroutine(_genCoroutine);
            }
        }
        
        private void Start()
        {
            var genCoroutine = AsyncUtil.ScheduleDo(0, 10, Gen);
            var cleanCoroutine = AsyncUtil.ScheduleDo(0, 10, Clean);
            
            // Kept so OnDestroy can stop the repeating schedules.
            CoroutineHolder.Add(genCoroutine);
            CoroutineHolder.Add(cleanCoroutine);
        }

        public void CubesUpdate()
        {
            // Clean is queued before Gen, so cells that have left the window are dropped before
            // the new window is filled.
            _cleanCoroutine = AsyncUtil.Asyn(Clean);
            _genCoroutine = AsyncUtil.Asyn(Gen);
        }

        public void Clean()
        {
            // Cells are collected first because removing from a Dictionary while enumerating its
            // values throws.
            var delCubes = new List<SpawnCube>();
            foreach (var cube in cubers.Values)
            {
                if (cube != null && Judge4Clean(cube))
                {
                    delCubes.Add(cube);
                }
            }

            foreach (var cube in delCubes)
            {
                clean(cube);
            }
        }

        private void clean(SpawnCube sc)
        {
            // Removed from cubers at once so a later Gen can queue that index again; the recycle
            // itself is deferred.
            cubers.Remove(sc.cubePos);
            AsyncUtil.Asyn(sc.RootRecycleSelf);
        }

        public virtual bool Judge4Clean(SpawnCube sc)
        {
            var playCubeNo = GetPlayCubeNo();
            // Example with the defaults and the player at (0,0): (2,0) is too far sideways, (0,3)
            // too far up and (0,-2) too far down, so each is cleaned, while (1,2) and (-1,-1)
            // stay.
            if (
                System.Math.Abs((playCubeNo.x - sc.cubePos.x)) > XAxis_spawnCubeSizeRadius ||
                (sc.cubePos.y - playCubeNo.y) > spawnCubeSizeRadius ||
                (playCubeNo.y - sc.cubePos.y) > yMin_spawnCubeSizeRadius
            )
            {
                return true;
            }

            return false;
        }

        /**
         * 生成区域
         */
        public virtual void Gen()
        {
            // Guards against re-entry while the loops below run.
            if (gening)
            {
                return;
            }

            gening = true;
            var playCubeNo = GetPlayCubeNo();
            var genCount = 0;
            for (var i = -XAxis_spawnCubeSizeRadius; i <= XAxis_spawnCubeSizeRadius; i++)
            {
                for (var j = -yMin_spawnCubeSizeRadius; j <= spawnCubeSizeRadius; j++)
                {
                    // The row distance weighs 0.7 of the column distance. Example: i = 1, j = 2
                    // gives 1 + 1.4 = 2.4, and the player's own cell gets 0.
                    var delay = System.Math.Abs(i) + System.Math.Abs(j) * 0.7f;
                    if (instant)
                    {
                        delay = 0;
                    }

                    // Adds on the index relative to the player's cell, so the window follows the
                    // player.
                    if (addIfAbsent(playCubeNo.x + i, playCubeNo.y + j, delay))
                    {
                        genCount++;
                    }
                }
            }

            gening = false;
        }

        protected V2Pair GetPlayCubeNo()
        {
            if (GameUtil.GetPlayer().GetComponent<PlayerController>() == null)
            {
                return GetPosNo(GameUtil.GetPlayer().transform.position);
            }

            // Both branches read the player object's own transform position.
            return GetPosNo(GameUtil.GetPlayer().GetComponent<PlayerController>().transform.position);
        }

        protected V2Pair GetPosNo(Vector2 position)
        {
            // Rounds to the nearest index, so cell n covers positions near n*CubeSize. Example
            // with 50: y = 74 gives 1.48, so 1; y = 76 gives 2. Math.Round sends midpoints to the
            // even number, so y = 125 (2.5) gives 2.
            var pos_y_number = (int)System.Math.Round(position.y / CubeSize);
            var pos_x_number = (int)System.Math.Round(position.x / CubeSize);
            return new V2Pair(pos_x_number, pos_y_number);
        }

        protected bool addIfAbsent(int pos_x_number, int pos_y_number, float delay)
        {
            var v2Pair = new V2Pair(pos_x_number, pos_y_number);
            // Only built cells are checked, so a cell still waiting on its delay can be queued
            // again by a later Gen; GenCubeAndAdd checks again when it runs.
            if (!cubers.ContainsKey(v2Pair))
            {
                var coroutine =
                    AsyncUtil.Asyn(GenCubeAndAdd, v2Pair, delay);
                CoroutineHolder.Add(coroutine);
                return true;
            }

            return false;
        }

        private void GenCubeAndAdd(V2Pair cubePos)
        {
            // Re-checked after the delay, because an earlier queued call for this index may have
            // built it already.
            if (cubers.ContainsKey(cubePos))
            {
                return;
            }

            var prefabPath = GetPrefabPath();
            // The cell the player stands in uses the empty variant of that prefab, so it gets no
            // generated contents.
            if (GetPlayCubeNo().Equals(cubePos) &&
                prefabPath.Equals(PrefabConstant.SpawnCubeGenAm))
            {
                prefabPath = PrefabConstant.SpawnCubeGenAmEmpty;
            }

            GameObject
                cube = MonoSingletion<ObjectPool>.Instance.GetObj(
                    transform,
                    Vector3.zero,
                    prefabPath
                );
            // Places the cell centre at index*CubeSize and keeps the manager's own z.
            cube.transform.position = new Vector3(cubePos.x * CubeSize, cubePos.y * CubeSize, transform.position.z);
            // The index is set before Init, because Init immediately runs the cell's spawners.
            cube.GetComponent<SpawnCube>().setCubePos(cubePos);
            cube.GetComponent<SpawnCube>().Init(this);
            if (cubers.ContainsKey(cubePos))
            {
                MonoSingletion<ObjectPool>.Instance.RecycleObj(cube);
            }

            cubers.Add(cubePos, cube.GetComponent<SpawnCube>());
        }
    }
}

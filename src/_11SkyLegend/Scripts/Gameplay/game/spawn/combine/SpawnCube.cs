/*
 * One grid cell. Its manager sets its index and calls Init. Init sizes the box trigger to a
 * CubeSize cube, optionally scales the OutShow child, and runs every ISpawner component on this
 * object over a region CubeSize wide and high and a quarter as deep. The player entering or
 * leaving the trigger makes the manager update the grid. CleanSelf clears the index when the cell
 * goes back to the pool.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnCube : RecursiveRecycleGoRoot
    {
        private BaseSpawnCubeManager _baseSpawnCubeManager;

        /// <summary>
        /// Grid index set by the manager; it is null between recycle and the next setCubePos.
        /// </summary>
        public V2Pair cubePos;
        private float CubeSize = 50;
        public bool IsLandSceneView;
        /// <summary>
        /// Text copy of cubePos, refreshed only in OnEnable.
        /// </summary>
        public string show;

        private void OnEnable()
        {
            // On a reused cell, the index may not be set yet when OnEnable runs.
            if (cubePos != null)
            {
                show = cubePos.ToString();
            }
        }

        private void Update()
        {
        }

        private void OnTriggerEnter(Collider other)
        {
            // The manager is null until Init, so a cell that has not been initialised ignores the
            // player.
            if (other.CompareTag("Player") && _baseSpawnCubeManager != null)
            {
                _baseSpawnCubeManager.CubesUpdate();
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Player") && _baseSpawnCubeManager != null)
            {
                _baseSpawnCubeManager.CubesUpdate();
            }
        }

        internal void setCubePos(V2Pair pos)
        {
            cubePos = pos;
        }

        private void OnDrawGizmos()
        {
            Color color = Color.yellow;
            color.a = 0.35f;
            Gizmos.color = color;
            // Drawn a quarter as deep as it is wide, matching the region passed to the spawners.
            Gizmos.DrawWireCube(transform.position, new Vector3(CubeSize, CubeSize, CubeSize / 4f));
        }

        public void Init(BaseSpawnCubeManager baseSpawnCubeManager)
        {
            _baseSpawnCubeManager = baseSpawnCubeManager;
            // Copied from the manager so the collider, gizmo and spawn region match the grid
            // spacing.
            CubeSize = baseSpawnCubeManager.CubeSize;
            InitSelf();
        }

        private void InitSelf()
        {
            if (IsLandSceneView)
            {
                // Only land-view cells scale their OutShow child, and such a cell needs one.
                GetComponentInChildren<OutShow>().transform.localScale = new Vector3(_baseSpawnCubeManager.CubeSize,
                    _baseSpawnCubeManager.CubeSize, _baseSpawnCubeManager.CubeSize);
            }

            // Example: a CubeSize of 50 gives the spawners a region of (50, 50, 12.5).
            var LocalGen = new Vector3(CubeSize, CubeSize, CubeSize / 4);
            var cubeSize = new Vector3(CubeSize, CubeSize, CubeSize);
            var boxCollider = GetComponent<BoxCollider>();
            boxCollider.size = cubeSize;
            // Only components on this object are run, not ones on its children.
            foreach (var spawner in GetComponents<ISpawner>())
            {
                spawner.Spawn(LocalGen);
            }
        }

        public override void CleanSelf()
        {
            // Clearing the position keeps a reused cell from showing a stale one until setCubePos.
            cubePos = null;
        }
    }
}

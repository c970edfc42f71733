/*
 * Spawn-cube manager whose prefab is chosen per instance: SpawnCubePrefabPath.Get maps the public
 * enum field to a path.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    public class SpawnCubeManager : BaseSpawnCubeManager
    {
        public SpawnCubeEnum _spawnCubeEnum;

 
        public override string GetPrefabPath()
        {
            return SpawnCubePrefabPath.Get(_spawnCubeEnum);
        }
    }
}

/*
 * Looks up the prefab path for a SpawnCubeEnum. The table is built from EnumUtil.EnumToDict the
 * first time it is found empty, then reused by later calls.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnCubePrefabPath
    {
        private static Dictionary<SpawnCubeEnum, string> paths = new Dictionary<SpawnCubeEnum, string>();
        public static string Get(SpawnCubeEnum spawnCubeEnum)
        {
            if (paths.Count<=0)
            {
                paths = EnumUtil.EnumToDict<SpawnCubeEnum>();
            }

            return paths[spawnCubeEnum]; 
            
        }
    }
}

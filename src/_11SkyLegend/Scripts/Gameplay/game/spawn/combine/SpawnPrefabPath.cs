/*
 * Looks up the prefab path for a SpawnEnum. The table is built from EnumUtil.EnumToDict the first
 * time it is found empty, then reused by every later call.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnPrefabPath
    {
        private static Dictionary<SpawnEnum, string> paths = new Dictionary<SpawnEnum, string>();

        public static string get(SpawnEnum spawnEnum)
        {
            if (paths.Count <= 0)
            {
                paths = EnumUtil.EnumToDict<SpawnEnum>();
            }

            return paths[spawnEnum];
        }
    }
}

/*
 * Looks up the prefab path for a LandEnum. The table is built from EnumUtil.EnumToDict the first
 * time it is found empty, then reused by every later call.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class LandEnumPrefabPath
    {
        private static Dictionary<LandEnum, string> paths = new Dictionary<LandEnum, string>();
        public static string Get(LandEnum landEnum)
        {
            if (paths.Count<=0)
            {
                paths = EnumUtil.EnumToDict<LandEnum>();
            }

            return paths[landEnum]; 
            
        }
    }
}

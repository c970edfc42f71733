using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnCubePrefabPath
    {
        private static Dictionary<SpawnCubeEnum, string> Dictionary = new Dictionary<SpawnCubeEnum, string>();
        /// <summary>
        /// Filled lazily from enum descriptions on first call; a missing key throws.
        /// </summary>
        public static string Get(SpawnCubeEnum spawnCubeEnum)
        {
            if (Dictionary.Count<=0)
            {
                Dictionary = EnumUtil.EnumToDict<SpawnCubeEnum>();
            }

            return Dictionary[spawnCubeEnum]; 
            
        }
    }
}

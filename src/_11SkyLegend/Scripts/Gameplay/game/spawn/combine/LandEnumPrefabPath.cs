using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class LandEnumPrefabPath
    {
        private static Dictionary<LandEnum, string> Dictionary = new Dictionary<LandEnum, string>();
        /// <summary>
        /// Fills the table lazily on first use; an enum with no entry throws KeyNotFoundException.
        /// </summary>
        public static string Get(LandEnum spawnCubeEnum)
        {
            if (Dictionary.Count<=0)
            {
                Dictionary = EnumUtil.EnumToDict<LandEnum>();
            }

            return Dictionary[spawnCubeEnum]; 
            
        }
    }
}

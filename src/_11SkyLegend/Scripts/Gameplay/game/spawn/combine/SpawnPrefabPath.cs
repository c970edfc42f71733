using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnPrefabPath
    {
        /// <summary>
        /// Maps each SpawnEnum to the prefab path held in its Description attribute.
        /// </summary>
        private static Dictionary<SpawnEnum, string> paths = new Dictionary<SpawnEnum, string>();

        public static string get(SpawnEnum spawnEnum)
        {
            if (paths.Count <= 0)
            {
                paths = EnumToDict();
            }

            return paths[spawnEnum];
        }

        private static string GetEnumDescription(Enum value)
        {
            // Throws if a value has no Description attribute, since element 0 is read directly.
            return ((DescriptionAttribute)((value.GetType().GetField(value.ToString()))).GetCustomAttributes(
                typeof(DescriptionAttribute), false)[0]).Description;
        }

        private static Dictionary<SpawnEnum, string> EnumToDict()
        {
            Dictionary<SpawnEnum, string> result = new Dictionary<SpawnEnum, string>();
            Array values = Enum.GetValues(typeof(SpawnEnum));
            for (long i = 0; i < values.LongLength; i++)
            {
                SpawnEnum spawnEnum = (SpawnEnum)values.GetValue(i);
                string path = GetEnumDescription(spawnEnum);
                // Enum values sharing a number would add the same key twice and throw.
                result.Add(spawnEnum, path);
            }

            return result;
        }
    }
}

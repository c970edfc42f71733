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
        private static Dictionary<SpawnEnum, string> Dictionary = new Dictionary<SpawnEnum, string>();

        public static string get(SpawnEnum spawnEnum)
        {
            if (Dictionary.Count <= 0)
            {
                Dictionary = EnumToDict();
            }

            return Dictionary[spawnEnum];
        }

        private static string GetEnumDescription(Enum obj)
        {
            // Throws if a value has no Description attribute, since element 0 is read directly.
            return ((DescriptionAttribute)((obj.GetType().GetField(obj.ToString()))).GetCustomAttributes(
                typeof(DescriptionAttribute), false)[0]).Description;
        }

        private static Dictionary<SpawnEnum, string> EnumToDict()
        {
            Dictionary<SpawnEnum, string> Dictionary = new Dictionary<SpawnEnum, string>();
            Array testEnumValues = Enum.GetValues(typeof(SpawnEnum));
            for (long i = 0; i < testEnumValues.LongLength; i++)
            {
                SpawnEnum temp = (SpawnEnum)testEnumValues.GetValue(i);
                string temptext = GetEnumDescription(temp);
                // Enum values sharing a number would add the same key twice and throw.
                Dictionary.Add(temp, temptext);
            }

            return Dictionary;
        }
    }
}

/*
 * Builds a dictionary from each value of an enum type to its DescriptionAttribute text, read by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.util
{
    public class EnumUtil
    {

        private static string GetEnumDescription<T>(T obj)
        {
            // Finds the field by the value's name; a member with no Description leaves the array
            // empty, and index 0 throws.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])obj.GetType().GetField(obj.ToString()).
                GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes[0].Description;
        }

        public static Dictionary<T,string> EnumToDict<T>()
        {
            var resDict = new Dictionary<T, string>();
            // T is not constrained to Enum, so a non-enum type makes GetValues throw.
            var enums = Enum.GetValues(typeof(T));
            for (long i = 0; i < enums.LongLength; i++)
            {
                var enumObj = (T)enums.GetValue(i);
                var description = GetEnumDescription(enumObj);
                // Two member names sharing one value produce a duplicate key, and Add throws.
                resDict.Add(enumObj, description);
            }
            return resDict;
        }
    }
}

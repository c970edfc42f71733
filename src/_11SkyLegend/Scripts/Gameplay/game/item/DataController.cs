/*
 * Keeps two upgrade levels, shield time and turning speed, in PlayerPrefs and turns each into a
 * gameplay value. A missing key reads as level 1, and Get_ST_Level also stores that 1. Each value
 * starts at its base and gains one thirtieth of the gap to its maximum per level. The Increase
 * methods add to the stored level, and nothing here caps it at 30.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class DataController  
    {
        // data
        private const string ST_Level_PPK = "ST_LEVEL_KEY";
        private const string TS_Level_PPK = "TS_LEVEL_KEY";

        /// <summary>
        /// Base and level-30 values: shield time runs from 5 to 50, turning speed from 150 to 500.
        /// </summary>
        private static float originalShieldTime = 5;
        private static float maxShieldTime = 50;

        private static float originalTurningSpeed = 150;
        private static float maxTurningSpeed = 500;

        /// <summary>
        /// Number of steps each range is split into; the value getters divide the gap by these.
        /// </summary>
        public const float Max_ST_Level = 30;
        public const float Max_TS_Level = 30;
        // upgrades
        //      shield time
        //      turning speed 

        public static int Get_ST_Level()
        {
            if (!PlayerPrefs.HasKey(ST_Level_PPK))
            {
                PlayerPrefs.SetInt(ST_Level_PPK, 1);
                return 1;
            }

            return PlayerPrefs.GetInt(ST_Level_PPK);
        }

        public static int Get_TS_Level()
        {
            if (!PlayerPrefs.HasKey(TS_Level_PPK))
            {
                PlayerPrefs.GetInt(TS_Level_PPK, 1);
                return 1;
            }

            return PlayerPrefs.GetInt(TS_Level_PPK);
        }
        
        public static float GetShieldTime()
        {
            
            var ST_Level = Get_ST_Level();
            var RestST = maxShieldTime - originalShieldTime;
            // A gap of 45 over 30 gives 1.5 per level: level 1 yields 6.5 and level 30 yields 50.
            var RestSTPart = RestST / Max_ST_Level;
            var shieldTime = originalShieldTime;
            for (int i = 0; i < ST_Level; i++)
            {
                shieldTime += RestSTPart;
            }

            return shieldTime;
        }

        public static float GetTurningSpeed()
        {
            var TS_Level = Get_TS_Level();
            var RestTS = maxTurningSpeed - originalTurningSpeed;
            // A gap of 350 over 30 is about 11.67 per level: level 1 yields about 161.67 and level
            // 30 about 500.
            var RestTSPart = RestTS / Max_TS_Level;
            var turningSpeed = originalTurningSpeed;
            for (int i = 0; i < TS_Level; i++)
            {
                turningSpeed += RestTSPart;
            }
            return turningSpeed;
        }


        public static void Increase_ST_Level(int increaseAmount)
        {
            // Reads through Get_ST_Level, so an absent key counts as 1 before the increase is
            // added.
            PlayerPrefs.SetInt(ST_Level_PPK, Get_ST_Level() + increaseAmount);
        }

        public static void Increase_TS_Level(int increaseAmount)
        {
            // Reads through Get_TS_Level, so an absent key counts as 1 before the increase is
            // added.
            PlayerPrefs.SetInt(TS_Level_PPK, Get_TS_Level() + increaseAmount);
        }

    }

}

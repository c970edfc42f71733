/*
 * Random and float-comparison helpers. MathUtil wraps UnityEngine.Random, seeded from the current
 * millisecond on first use. MathUtil4DayWeather keeps its own System.Random, seeded from the day,
 * month, weekday, hour and a three-minute slot, so runs that start in the same slot draw the same
 * sequence.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.util
{
    public class MathUtil
    {


        static MathUtil()
        {
            // Runs once, before MathUtil is first used, and reseeds Unity's global random state
            // shared by every UnityEngine.Random caller; the seed is only the millisecond, 0 to
            // 999.
            UnityEngine.Random.InitState(System.DateTime.Now.Millisecond);
        }

        public static bool Rate100(int _100_rate)
        {
            // The int Range excludes 100, so draws run from 0 to 99: a rate of 30 is true for 0 to
            // 29, 30 percent of the time. A rate of 0 never passes and 100 always does.
            return UnityEngine.Random.Range(0, 100) < _100_rate;
        }

        public static int Rnd(int range)
        {
            return UnityEngine.Random.Range(0, range);
        }

        public static int Range(int rangeLow, int rangeHigh)
        {
            return UnityEngine.Random.Range(rangeLow, rangeHigh);
        }

        public static bool EqualZero(float num)
        {
            // Tolerance of 0.000001; Equal applies it to the difference.
            return System.Math.Abs(num) < 0.000001f;
        }

        public static bool Equal(float num1, float num2)
        {
            return EqualZero(num1 - num2);
        }

    }

    public class MathUtil4DayWeather
    {

        private static System.Random rnd;

        static MathUtil4DayWeather()
        {
            // Minute / 3 groups minutes in threes: 10:07 and 10:08 both add 2, so starts in that
            // slot share a seed.
            int seed = (System.DateTime.Now.DayOfYear + System.DateTime.Now.Date.Month +
                System.DateTime.Now.DayOfWeek.GetHashCode() + System.DateTime.Now.Hour + (System.DateTime.Now.Minute/3));
            Debug.Log("MathUtil4DayWeather-rnd" + seed);
            rnd = new System.Random(seed);
        }

        public static bool Rate100(int _100_rate)
        {
            return rnd.Next(100) < _100_rate;
        }

        public static int Rnd(int range)
        {
            return rnd.Next(range);
        }

        public static bool EqualZero(float num)
        {
            // float.Epsilon is the smallest positive float, so only an exact zero passes, unlike
            // MathUtil.EqualZero's tolerance.
            return System.Math.Abs(num) < float.Epsilon;
        }
    }
}

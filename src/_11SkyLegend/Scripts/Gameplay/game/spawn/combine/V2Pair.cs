/*
 * Integer grid index that compares by value, so it can serve as a Dictionary key.
 */
using System;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class V2Pair
    {
        /// <summary>
        /// Don't change x or y while the pair is a key in a dictionary, or it won't be found again.
        /// </summary>
        public int x;
        public int y;


        public V2Pair(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(V2Pair other)
        {
            return this.x.Equals(other.x) && this.y.Equals(other.y);
        }

        public override bool Equals(Object other)
        {
            if (!(other is V2Pair))
            {
                return false;
            }

            // First cast the to the appropriate type
            return this.Equals((V2Pair)other);
        }

        public override int GetHashCode()
        {
            // Shift binds tighter than XOR. Example: (1, 2) gives 1 ^ 8 = 9.
            return x.GetHashCode() ^ y.GetHashCode() << 2;
        }

        public override string ToString()
        {
            // F1 on ints adds one decimal place, so (1, 2) prints as "(1.0, 2.0)".
            return $"({x:F1}, {y:F1})";
        }
    }
}

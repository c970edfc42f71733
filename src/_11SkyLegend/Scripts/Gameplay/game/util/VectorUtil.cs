/*
 * Signed angles between two vectors: Vector2.Angle gives 0 to 180, and the z of the cross product
 * sets the sign, positive when toVector turns counterclockwise from fromVector. For example, (1,0)
 * to (0,1) gives 90, and the reverse gives -90.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.util
{
    public class VectorUtil
    {
        /// <summary>
        /// Z轴向下 0 180
        /// Z轴向上 0 -180
        /// Z轴向左 -90
        /// Z轴向右 90
        /// </summary>
        public static float GetZRotateAngle(Vector2 fromVector, Vector2 toVector)
        {
            // A z of 0, as with opposite vectors, takes the negative branch, so (1,0) to (-1,0)
            // gives -180.
            Vector3 right3 = Vector3.Cross(fromVector, toVector);
            //求夹角
            float angle = Vector2.Angle(fromVector, toVector);
            //方向判断
            angle = right3.z > 0 ? angle : -angle; //方向和夹角
            return angle;
        }

        public static float GetRotateAngle(Vector3 fromVector,Vector3 toVector)
        {
            // The cross product uses full 3D vectors, but Vector2.Angle converts both to Vector2
            // and ignores z.
            Vector3 right3 = Vector3.Cross( fromVector,  toVector);
            //求夹角
            float angle = Vector2.Angle(fromVector, toVector);
            //方向判断
            angle = right3.z > 0 ? angle : -angle; //方向和夹角
            return angle;
        }
    }
}

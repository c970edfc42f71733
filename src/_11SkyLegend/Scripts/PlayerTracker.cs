/*
 * Makes an object follow the player's position every frame at a fixed offset, without touching
 * rotation.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;


namespace _11SkyLegend.Scripts
{
    /// <summary>
    /// 追踪主角位置
    /// </summary>
    public class PlayerTracker : MonoBehaviour
    {
        public Vector3 diff;
        private float startRotateCameraTime;
        public bool WithForceDiff;
        public bool WithDiff = true;
        public Vector3 forceDiff;
        public bool no_diff;

        private float MinDegreeSpeed = 5;
        private float MaxDegreeSpeed = 50;
 
        void Awake()
        {
            if (WithDiff)
            {
                // The offset is the distance as placed in the scene at load. With WithDiff off,
                // diff keeps its Inspector value.
                this.diff = this.transform.position - GameUtil.GetPlayer().transform.position;
            }
        }
        /// <summary>
        /// 更新Camera的位置
        /// </summary>
        void Update()
        {
            if (WithForceDiff)
            {
                // forceDiff takes priority over the offset captured at load.
                this.transform.position = GameUtil.GetPlayer().transform.position + forceDiff;
            }
            else
            {
                transform.position = GameUtil.GetPlayer().transform.position + diff;
            }

            // Checked last, so no_diff overrides both offset modes and puts the object right on
            // the player.
            if (no_diff)
            {
                this.transform.position = GameUtil.GetPlayer().transform.position;
            }
        }
    }
}

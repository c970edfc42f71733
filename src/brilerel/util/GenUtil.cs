using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace brilerel.util
{
    /// <summary>
    /// Spawns pooled effects at a position.
    /// </summary>
    public static class GenUtil
    {
        /// <summary>
        /// Puts a collect wave at pos; with followPlayer it is parented to the player and moves
        /// with it, otherwise it stays in the object holder.
        /// </summary>
        public static void CollectWave(Vector3 pos, bool followPlayer)
        {
            Transform parent = followPlayer ? GameUtil.GetPlayer().transform : GameUtil.GetHolder().transform;
            MonoSingletion<ObjectPool>.Instance.GetObj(parent, pos, PrefabConstant.CollectWave);
        }
    }
}

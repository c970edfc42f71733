using _11SkyLegend.Scripts.Gameplay.game.player;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace DranoVel
{
    /// <summary>
    /// Passes movement input to a child MoveController and animation changes to a child
    /// AnimationController. Both are looked up in OnEnable, so these methods depend on the object
    /// having been enabled first.
    /// </summary>
    public class SpriteActManager : MonoBehaviour
    {
        private brilerel.MoveController m_MoveController;
        private AnimationController m_AnimationController;

        public void OnEnable()
        {
            m_MoveController = GetComponentInChildren<brilerel.MoveController>();
            this.m_AnimationController = this.GetComponentInChildren<AnimationController>();
        }

        private brilerel.MoveController GetMoveController()
        {
            return m_MoveController;
        }


        public void Dash(Vector2 swipeDirect)
        {
            GetMoveController().ForceDash(swipeDirect);
        }

        public void StopMove()
        {
            m_AnimationController.Stop();
            // The animation stops at once, and the motion stops 0.2 seconds later. The method
            // group is bound to the move controller that is current at the time of this call.
            AsyncUtil.Delay(.2f, GetMoveController().StopMove);
        }

        public void TryPrepareAct()
        {
            m_AnimationController.TryPrepare();
        }

        public void Move(Vector2 joyStickInputDirection)
        {
            // Each joystick move also starts the run animation.
            GetMoveController().Move(joyStickInputDirection);
            m_AnimationController.Run();
        }
    }
}

/*
 * Unity component that, each time it is enabled, builds a new MoveStateContext from the player's
 * Rigidbody, its child AnimationController and the scene object named FlyBody. It then forwards
 * per-frame updates and movement commands to that context, so OnEnable must run before any of
 * them.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace brilerel {
    public class MoveController : MonoBehaviour {
        public MoveStateContext moveStateContext { get; set; }

        private _11SkyLegend.Scripts.Gameplay.game.interact.InputDirectController virtualJoystick;

        private Rigidbody rigidBody;

        private Transform flyBody;
        private _11SkyLegend.Scripts.Gameplay.game.player.AnimationController m_AnimationController;


        private OutForceReceiver _outForceReceiver;

        private void OnEnable() {
            
            rigidBody = GetComponent<Rigidbody>();
            m_AnimationController = GetComponentInChildren<_11SkyLegend.Scripts.Gameplay.game.player.AnimationController>();
            
            // Starts the body with a velocity of one unit upward.
            rigidBody.velocity = Vector2.up;
            
            flyBody = GameObject.Find("FlyBody").transform;
            moveStateContext = new MoveStateContext(rigidBody, flyBody, m_AnimationController);
            _outForceReceiver = FindObjectOfType<OutForceReceiver>();
        }


        public void Update() {
            moveStateContext.Update();
        }

        public void Move(Vector2 joyStickInputDirection) {
            moveStateContext.Move(joyStickInputDirection);
        }

        public void ForceDash(Vector2 swipeDirect) {
            moveStateContext.ForceDash(swipeDirect);
            // Clears the out force right after the dash starts, because the context uses it to
            // raise speed and redirect movement.
            _outForceReceiver.Clear();
        }

        public void Boost() {
            moveStateContext.Boost();
        }

        public void StopMove() {
            moveStateContext.StopMove();
        }
    }
}

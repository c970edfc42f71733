/*
 * Drives the player's Rigidbody through the Stop, Normal and ForceDash states. Move and ForceDash
 * act only in Normal or Stop, and turn the input direction by the camera holder's angle. ForceDash
 * sets a fixed high velocity and schedules a return to Normal through AsyncUtil. Update spins
 * FlyBody during a dash; otherwise it eases the speed toward a target and steers the body's up
 * axis toward the move direction. An outside force from OutForceReceiver can raise the normal
 * speed and, while the screen is not touched, point the movement at its target.
 */
using System;
using _11SkyLegend.Scripts.Gameplay.game.interact;
using _11SkyLegend.Scripts.Gameplay.game.player;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace brilerel {
    public class MoveStateContext {
        /// <summary>
        /// Vector3.back converts to a zero Vector2, so the direction starts at (0,0).
        /// </summary>
        public Vector2 moveDirection = Vector3.back;
        public MoveState currState;
        private Rigidbody rigidbody;
        /// <summary>
        /// Seconds left in which Normal state moves at four times NormalSpeed; it counts down only
        /// in Normal.
        /// </summary>
        private float boostLeftTime;
        private Transform flyBody;
        private AnimationController animator;
        private float moveSpeed;
        public bool Trapped;
        private OutForceReceiver _outForceReceiver;

        public MoveStateContext(Rigidbody rigidbody, Transform flyBody, AnimationController animator) {
            this.rigidbody = rigidbody;
            currState = MoveState.Stop;
            this.flyBody = flyBody;
            this.animator = animator;
            moveSpeed = 0f;
            // The player object must carry an OutForceReceiver when this is constructed.
            _outForceReceiver = GameUtil.GetPlayer().GetComponent<OutForceReceiver>();
        }

        public void Update() {
            if (currState.Equals(MoveState.ForceDash)) {
                // At 3600 degrees per second, FlyBody makes ten turns per second around its local
                // Y axis.
                flyBody.Rotate(0, 3600 * Time.deltaTime, 0);
            }
            else if (currState.Equals(MoveState.Normal)) {
                if (boostLeftTime > 0) {
                    boostLeftTime -= Time.deltaTime;
                    // For example, 96 at a base speed of 24; moveSpeed itself is not changed while
                    // boosting.
                    UpdateVelocity(GetMoveDirection(), NormalSpeed() * 4);
                }
                else {
                    // For example, at 96 with deltaTime 0.02 the speed falls by 96·0.02·2 = 3.84
                    // in that frame.
                    AdjustSpeedTo(NormalSpeed(), 2);
                    UpdateVelocity(GetMoveDirection(), moveSpeed);
                }
            }
            else if (currState.Equals(MoveState.Stop)) {
                // The speed falls by 90% of itself per second, so it nears zero without ever
                // reaching it.
                AdjustSpeedTo(0, 0.9f);
                UpdateVelocity(GetMoveDirection(), moveSpeed);
            }

            // While the screen is not touched, the heading follows the actual velocity.
            if (!InteractController.GetInstance().IsTouching()) {
                moveDirection = rigidbody.velocity.normalized;
            }
        }

        private void DashMove(Vector2 direction) {
            moveDirection = direction;
            // Aims the up axis along the dash so that UpdateVelocity later starts from that
            // heading.
            rigidbody.transform.up = moveDirection;
            rigidbody.angularVelocity = Vector3.zero;

            // Direction (0,1) gives a velocity of (0,240,0); a longer direction vector scales the
            // speed up.
            rigidbody.velocity = new Vector3(moveDirection.x * 24 * 10, moveDirection.y * 24 * 10, 0);
            
            AsyncUtil.Delay(0.1f,ChangeToNormal);
            AsyncUtil.Delay(0.080000006f,ChangeToNormal);
            AsyncUtil.Delay(0.095f,ChangeToNormal);

            animator.Dash();
        }

        private float NormalSpeed() {
            if (Trapped) {
                return 12;
            }

            // For example, an out force of 30 gives 31.5; 24 or less keeps the base 24.
            if (GetOutForce().magnitude > 24) {
                return GetOutForce().magnitude * 1.05f;
            }

            return 24;
        }

        private Vector3 GetOutForce() {
            return _outForceReceiver.outForce;
        }


        /// <summary>
        /// After clearing the force and resetting the rotation, Boost sets moveSpeed to 96 with 0.1
        /// s of boost.
        /// </summary>
        private void ChangeToNormal() {
            GameUtil.GetPlayer().GetComponent<OutForceReceiver>().Clear();
            flyBody.localRotation = Quaternion.Euler(0, 0, 0);
            animator.Run();

            currState = MoveState.Normal;
            moveSpeed = NormalSpeed();
            Boost();
        }


        private void AdjustSpeedTo(float targetSpeed, float rate) {
            // Speed changes in proportion to itself, so a speed near zero could never rise again;
            // out of Stop it is first reset to NormalSpeed (a context rebuilt on enable starts at 0).
            if (currState != MoveState.Stop && moveSpeed < 0.1f) {
                moveSpeed = NormalSpeed();
            }

            // For example, 24 toward 12 at rate 2 with deltaTime 0.02 becomes 23.04.
            if (moveSpeed > targetSpeed) {
                moveSpeed -= moveSpeed * Time.deltaTime * rate;
            }
            else if (moveSpeed < targetSpeed) {
                moveSpeed += moveSpeed * Time.deltaTime * rate;
            }
        }

        private void UpdateVelocity(Vector2 direction, float speed) {
            // Turns the body with an angular velocity about Z that grows with the angle to the
            // target direction, and moves it along its current up axis. The body therefore curves
            // toward the target instead of snapping to it.
            Vector2 up = rigidbody.transform.up;
            float angle = VectorUtil.GetZRotateAngle(up, direction);
            rigidbody.angularVelocity = new Vector3(0, 0, angle * Time.deltaTime * 2);
            rigidbody.velocity = rigidbody.transform.up * speed;
            animator.Turn(angle);
            TransformTurn(angle);
        }

        private void TransformTurn(float angle) {
            var parrot = GameObject.Find("Parrot");
            // Tilts the object named "Parrot" by a fifth of the turn angle about Z, looking it up
            // by name on every call.
            parrot.transform.localEulerAngles = new Vector3(270, 0, angle / 5);
        }

        public void Boost() {
            if (!currState.Equals(MoveState.Stop)) {
                // In Stop only the timer is set, and it takes effect once the state becomes
                // Normal.
                moveSpeed = 96;
            }

            boostLeftTime = 0.1f;
        }

        public void StopMove() {
            flyBody.localRotation = Quaternion.Euler(0, 0, 0);
            rigidbody.angularVelocity = Vector3.zero;
            currState = MoveState.Stop;
            boostLeftTime = 0;
            animator.Stop();
        }

        public void Move(Vector2 joyStickInputDirection) {
            if (currState.Equals(MoveState.Normal) || currState.Equals(MoveState.Stop)) {
                // Zero input is ignored, so releasing the stick changes neither the state nor the
                // direction.
                if (joyStickInputDirection.magnitude > 0) {
                    MovingCameraStrat(joyStickInputDirection);
                    currState = MoveState.Normal;
                }
            }
        }

        private void FixedCameraStrat(Vector2 joyStickInputDirection) {
            moveDirection = joyStickInputDirection;
        }

        public void ForceDash(Vector2 direction) {
            // A new dash cannot start while one is running.
            if (currState.Equals(MoveState.Normal) || currState.Equals(MoveState.Stop)) {
                MovingCameraStrat(direction);
                DashMove(direction);
                currState = MoveState.ForceDash;
            }
        }

        private void MovingCameraStrat(Vector2 joyStickInputDirection) {
            // Rotates the input about Z by the angle VectorUtil gives between world up and the
            // camera holder's up, or by 0 when there is no holder.
            var q = Quaternion.AngleAxis(GetCameraHolderAngle(), Vector3.forward);
            var p = q * joyStickInputDirection;
            moveDirection = p;
        }


        private float GetCameraHolderAngle() {
            if (GameUtil.GetCameraHolder() == null)
                return 0;
            var cameraHolder = GameUtil.GetCameraHolder().GetComponent<Transform>();
            return VectorUtil.GetZRotateAngle(Vector3.up, cameraHolder.up);
        }

        private float AdjustForceDirect() {
            if (InteractController.GetInstance().IsTouching()) {
                return 0;
            }

            if (GetOutForce().magnitude < 10) {
                return 0;
            }

            var angle = VectorUtil.GetRotateAngle(GetMoveDirection(), GetOutForce().normalized);
            var l = Math.Abs(angle);
            var r = 180f - l;
            return r / 180f * 24;
        }


        private Vector2 GetMoveDirection() {
            if (!InteractController.GetInstance().IsTouching()) {
                // With no touch and an out force above 24, the heading points from the player
                // straight to the receiver's target.
                if (GetOutForce().magnitude > 24) {
                    return (_outForceReceiver.target.position - GameUtil.GetPlayer().transform.position).normalized;
                }
            }

            return moveDirection;
        }
    }
}

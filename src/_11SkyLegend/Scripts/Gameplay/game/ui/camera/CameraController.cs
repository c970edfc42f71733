/*
 * Keeps the camera at the offset from the player captured on enable. After 3 s without touch, it
 * spins the camera about its z axis until its up matches the player's up. HandleTouch starts the
 * idle timer once the InteractController has been released for more than 3 s, and any touch sets
 * it to -1 and stops the spin. RotateView sets the rigidbody's z angular velocity toward the
 * player's up. Its speed is capped both by the remaining angle and by the time since the rotation
 * started.
 */
using System;
using _11SkyLegend.Scripts.Gameplay.game.interact;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;
using UnityEngine;
using _11SkyLegend.Scripts.Gameplay.game.util;

namespace _11SkyLegend.Scripts.Gameplay.game.ui.camera
{
    public class CameraController : MonoBehaviour
    {
        private Vector3 diff;
        private Rigidbody m_Rigidbody;
        float MinDegreeSpeed = 5f;
        float MaxDegreeSpeed = 50f;

        void OnEnable()
        {
            // The offset is taken once and only the position follows the player, so rotation is
            // left to the rigidbody.
            diff = this.transform.position - GameUtil.GetPlayer().transform.position;
            m_Rigidbody = this.GetComponent<Rigidbody>();
        }

        void Update()
        {
            this.transform.position = GameUtil.GetPlayer().transform.position + diff;
        }

        void FixedUpdate()
        {
            //handle touch
            HandleTouch();
            //handle rotate 
            RotateView();
        }

        private void HandleTouch()
        {
            if (false == SceneSingleton<InteractController>.Instance.touching)
            {
                // Example: released at 10 s, the timer starts at 13.1 s. The check against a
                // negative value keeps that start time fixed while idle continues.
                if (Time.realtimeSinceStartup - SceneSingleton<InteractController>.Instance.lastTouchTime > 3f &&
                    startRotateCameraTime < 0)
                {
                    startRotateCameraTime = Time.realtimeSinceStartup;
                }
            }
            else
            {
                startRotateCameraTime = -1;
                m_Rigidbody.angularVelocity = Vector3.zero;
            }
        }

        /// <summary>
        /// Starting at 0 rather than -1 lets rotation run before the first touch, timed from
        /// startup.
        /// </summary>
        float startRotateCameraTime = 0;

        void RotateView()
        {
            if (startRotateCameraTime < 0)
            {
                return;
            }
            var cameraUpDegree = VectorUtil.GetZRotateAngle(transform.up, GameUtil.GetPlayer().transform.up);
            float passingTime = Time.realtimeSinceStartup - startRotateCameraTime;
            // Mathf.Lerp clamps its factor, so this cap grows from 5 to 50 over 5 s. Example: 2.5
            // s gives 27.5.
            var maxWithTimeSpeed =
                Mathf.Lerp(
                    MinDegreeSpeed,
                    MaxDegreeSpeed, passingTime / 5f);

            // The angle gives a second cap. Example: 90° at 1 s gives 50 from the angle and 14
            // from time, so speed is 14.
            float speed = Mathf.Min(
                Mathf.Lerp(
                    MinDegreeSpeed,
                    MaxDegreeSpeed,
                    Math.Abs(cameraUpDegree / 90.0f))
                , maxWithTimeSpeed);

            // Within 1° the spin stops, so the camera does not jitter around alignment.
            if (Mathf.Abs(cameraUpDegree) > 1)
            {
                // In FixedUpdate Time.deltaTime equals the fixed step. Example: 0.02 × 50 gives 1
                // rad/s, signed toward the player's up.
                m_Rigidbody.angularVelocity =
                    new Vector3(0, 0,
                        Time.deltaTime * speed * Mathf.Sign(cameraUpDegree));
            }
            else
            {
                m_Rigidbody.angularVelocity = Vector3.zero;
            }
        }
    }
}

using System.Collections;
using UnityEngine;

namespace DranoVel
{
    /// <summary>
    /// Shakes its object (the camera) for a moment when the player is hit.
    /// </summary>
    public class CameraEffet : MonoBehaviour
    {
        public float shakeTime = 0.3f;
        public float shakeRange = 0.5f;

        private Coroutine shaking;
        private Vector3 originPos;

        /// <summary>
        /// Returns at once; the shake runs in a coroutine. A new hit restarts it from the resting
        /// position.
        /// </summary>
        public void AsynShake()
        {
            if (shaking != null)
            {
                StopCoroutine(shaking);
                transform.localPosition = originPos;
            }
            shaking = StartCoroutine(Shake());
        }

        IEnumerator Shake()
        {
            originPos = transform.localPosition;
            float passed = 0;
            while (passed < shakeTime)
            {
                transform.localPosition = originPos + (Vector3) (Random.insideUnitCircle * shakeRange);
                passed += Time.deltaTime;
                yield return null;
            }
            transform.localPosition = originPos;
            shaking = null;
        }
    }
}

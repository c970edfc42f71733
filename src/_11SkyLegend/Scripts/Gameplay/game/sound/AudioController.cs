/*
 * Base component that fades an AudioSource's volume toward a target instead of jumping to it.
 * FadeToTarget or ChangeVolumn only record the target and rate. Each frame Update calls UpdateDo,
 * which moves curfadeRate toward the target, clamps it to 0..1 and writes it to the source's
 * volume. Subclasses start their clip through StartSoundGradually, which calls Play only once
 * until Stop clears started.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class AudioController : MonoBehaviour
    {

        
        /// <summary>
        /// Divides Time.deltaTime, so it is the number of seconds a full 0-to-1 fade takes; the
        /// larger it is, the slower the fade.
        /// </summary>
        private int delta = 1;
        
        protected AudioSource audioSource;

        public const float VolumeFull = 1f;

        public const int VolumeZero = 0;

        protected const int ChangeDelta = 10;

        /// <summary>
        /// Current fade level, kept within 0..1 and copied into the source volume on every step
        /// that changes it.
        /// </summary>
        public float curfadeRate;
        private float targetFadeRate;
        public bool started = false;

        private void Awake()
        {
            audioSource = GetComponent<AudioSource>();
        }

        public bool Play()
        {
            audioSource.Play();
            return true;
        }

        public virtual void Stop()
        {
            audioSource.Stop();
            started = false;
        }

        /// <summary>
        /// Only records the goal; the volume changes over the following frames in VolumeFade.
        /// </summary>
        public void FadeToTarget(float target,int delta)
        {
            targetFadeRate = target;
            this.delta = delta;
        }

        private void Update()
        {
            UpdateDo();
        }

        /// <summary>
        /// Override point for subclasses that need more per-frame work; an override must call the
        /// base to keep fading.
        /// </summary>
        protected virtual void UpdateDo()
        {
            VolumeFade();
        }

        private void VolumeFade()
        {
            if (MathUtil.Equal(curfadeRate, targetFadeRate))
            {
                return;
            }

            if (curfadeRate > targetFadeRate)
            {
                // Example: with delta 10 the level drops by 0.1 per second, so going from 1 to 0
                // takes 10 seconds. A step can go past the target, and the next frame then moves
                // back toward it.
                curfadeRate -= Time.deltaTime / delta;
                if (VolumeZero > curfadeRate)
                {
                    curfadeRate = VolumeZero;
                }
            }
            else
            {
                curfadeRate += Time.deltaTime / delta;
                if (curfadeRate > VolumeFull)
                {
                    curfadeRate = VolumeFull;
                }
            }

            // VolumeFull is 1, so the level is written unchanged.
            audioSource.volume = curfadeRate / VolumeFull;
        }

        public  virtual void StopSoundGradually()
        {
            
        }

        protected void ChangeVolumn(float volumn)
        {
            // Delta 1 makes this a one-second full sweep, faster than the ChangeDelta fades.
            targetFadeRate = volumn;
            delta = 1;
        }

        /// <summary>
        /// The clip is set before Play but only the first start after a Stop calls Play; later calls
        /// just change the fade target.
        /// </summary>
        protected void StartSoundGradually(AudioClip clip, float Volume)
        {
            audioSource.clip = clip;
            FadeToTarget(Volume, ChangeDelta);
            if (!started)
            {
                if (Play())
                {
                    started = true;
                }
            }
        }
    }
}

using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace DranoVel
{
    /// <summary>
    /// Moves Time.timeScale gradually toward a target. Rises happen by multiplying the scale by 1.1
    /// each frame, while drops snap straight to the target. SetTimeScaleForce skips the easing.
    /// </summary>
    public class TimeManager : MonoSingletion<TimeManager>
    {
        private float _scale = 1.0f;
        private float _targetScale = 1.0f;

        public void SetTimeScale(float scale)
        {
            _targetScale = scale;
            // A scale of zero multiplied by 1.1 stays zero, so a tiny nudge is added to let the
            // growth in Update begin.
            if (Time.timeScale < 1.0E-6f || _scale < 1.0E-6f)
            {
                _scale += 0.01f;
            }

            AdjustTime();
        }

        public void SetTimeScaleForce(float scale)
        {
            _scale = scale;
            _targetScale = scale;
            AdjustTime();
        }

        private void AdjustTime()
        {
            Time.timeScale = _scale;
            // Physics steps scale with time. For example, a scale of 0.5 gives a fixed step of
            // 0.01 seconds.
            Time.fixedDeltaTime = 0.02f * Time.timeScale;
        }

        public void Start()
        {
        }

        public void Update()
        {
            if (MathUtil.Equal(_targetScale, _scale))
            {
                return;
            }

            if (_scale < _targetScale)
            {
                // The scale can overshoot the target, and the next frame snaps it back down. Going
                // from 0.01 to 1 takes about 49 frames.
                _scale *= 1.1f;
            }
            else if (_scale > _targetScale)
            {
                _scale = _targetScale;
            }

            AdjustTime();
        }
    }
}

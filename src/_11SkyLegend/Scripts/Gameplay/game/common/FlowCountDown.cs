using _11SkyLegend.Scripts.Gameplay.game.spawn;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.common
{
    /**消失
 * 透明
 * 
 */
    public class FlowCountDown : CountDownLiftCycle
    {
        private float fadeInMin = 0.6f;

        private float fadeOutMax = 0.4f;

        private float normalAlpha = 0.5f;

        private float emittingThreshold = 0.5f;

        public float DieRate()
        {
            return leftLifeTime / totalLifeTime;
        }

        /// <summary>
        /// Does not override the base Init, so OnEnable still gives the full totalLifeTime.
        /// </summary>
        public virtual void Init()
        {
            leftLifeTime = Random.Range(totalLifeTime / 3, totalLifeTime);
        }

        public override void Die()
        {
            ObjectPool.Instance.RecycleCleanStatusAsGoRoot(gameObject);
        }

        protected override void UpdateShowWithLeftRate(float f)
        {
            ColorAlpha(f);
        }

        private void emiting(float f)
        {
            if (f < emittingThreshold)
            {
                GetComponentInChildren<TrailRenderer>().emitting = false;
            }
        }


        private void ColorAlpha(float f)
        {
            TrailRenderer trailRenderer = GetComponentInChildren<TrailRenderer>();
            if (trailRenderer == null)
            {
                return;
            }

            // Fade-in above rate 0.6: rate 0.8 gives alpha (0.2/0.4)*0.5 = 0.25, reaching 0.5 at
            // 0.6.
            if (f > fadeInMin)
            {
                float alpha = (1 - f) / (1 - fadeInMin) * normalAlpha;
                Color startColor = trailRenderer.startColor;
                startColor.a = alpha;
                trailRenderer.startColor = startColor;
                Color endColor = trailRenderer.endColor;
                // The trail end is always half as opaque as the start.
                endColor.a = alpha / 2;
                trailRenderer.endColor = endColor;
            }

            // Fade-out below rate 0.4: rate 0.2 gives 0.25, reaching 0 at 0.
            if (f < fadeOutMax)
            {
                float alpha = f / fadeOutMax * normalAlpha;
                Color startColor = trailRenderer.startColor;
                startColor.a = alpha;
                trailRenderer.startColor = startColor;
                Color endColor = trailRenderer.endColor;
                endColor.a = alpha / 2;
                trailRenderer.endColor = endColor;
            }
        }
    }
}

/*
 * Fades a trail in and out over its countdown and returns its object to the pool when the time
 * runs out. The inherited Update passes the remaining fraction to ColorAlpha. ColorAlpha raises
 * the trail's alpha while the fraction is above fadeInMin and lowers it once the fraction is below
 * fadeOutMax. Between those bounds it leaves the alpha as it was.
 */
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

        public virtual void Init()
        {
            // When called through this type, it starts the countdown from a random point between a
            // third of totalLifeTime and all of it: 3 to 9 seconds for a total of 9.
            leftLifeTime = Random.Range(totalLifeTime / 3, totalLifeTime);
        }

        public override void Die()
        {
            // Dying returns the whole object to the pool instead of destroying it.
            ObjectPool.Instance.RecycleCleanStatusAsGoRoot(gameObject);
        }

        protected override void UpdateShowWithLeftRate(float leftRate)
        {
            ColorAlpha(leftRate);
        }

        private void emiting(float leftRate)
        {
            if (leftRate < emittingThreshold)
            {
                GetComponentInChildren<TrailRenderer>().emitting = false;
            }
        }


        private void ColorAlpha(float leftRate)
        {
            TrailRenderer trailRenderer = GetComponentInChildren<TrailRenderer>();
            // Objects without a trail in their children still count down and die. They just skip
            // the colour change.
            if (trailRenderer == null)
            {
                return;
            }

            if (leftRate > fadeInMin)
            {
                // Worked example with fadeInMin 0.6 and normalAlpha 0.5: a rate of 0.8 gives (0.2
                // / 0.4) × 0.5 = 0.25 at the start of the trail and 0.125 at its end. The alpha
                // climbs to 0.5 as the rate falls to 0.6.
                float alpha = (1 - leftRate) / (1 - fadeInMin) * normalAlpha;
                Color startColor = trailRenderer.startColor;
                startColor.a = alpha;
                trailRenderer.startColor = startColor;
                Color endColor = trailRenderer.endColor;
                endColor.a = alpha / 2;
                trailRenderer.endColor = endColor;
            }

            if (leftRate < fadeOutMax)
            {
                // Worked example: a rate of 0.2 gives 0.2 / 0.4 × 0.5 = 0.25, falling to 0 as the
                // rate reaches 0. The trail's end is always kept at half the start alpha.
                float alpha = leftRate / fadeOutMax * normalAlpha;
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

/*
 * Pooled pop effect. When enabled, it scales from a third of PopSize up to PopSize over lifeTime
 * seconds, then sends itself back to the pool.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace DranoVel
{
    public class PopController : RecursiveRecycleGoRoot
    {
        public int PopSize = 30;

        private bool poping = true;
        private Vector3 startSize;
        private Vector3 endSize;
        public float lifeTime = 1f;
        private float lastTime;

        public void OnEnable()
        {
            StartPop();
        }

        public void StartPop()
        {
            // Integer division truncates before the vector is built. PopSize 30 starts at 10, and
            // 31 also starts at 10.
            startSize = new Vector3(PopSize / 3, PopSize / 3, PopSize / 3);
            endSize = new Vector3(PopSize, PopSize, PopSize);
            poping = true;
            lastTime = 0;
        }

        private void Poping()
        {
            transform.localScale = startSize;
            
        }

        private void Update()
        {
            if (poping)
            {
                lastTime += Time.deltaTime;
                // Vector3.Lerp clamps its fraction to 0..1. With lifeTime 1 and PopSize 30, the
                // scale is 20 at 0.5 seconds and stays 30 once time is up.
                transform.localScale = Vector3.Lerp(startSize, endSize, lastTime / lifeTime);
                if (lastTime >= lifeTime)
                {
                    Disappear();
                } 
            }
        }

        private void ShowWhole()
        {
            poping = false;
            transform.localScale = endSize;
        }

        private void Disappear()
        {
            MonoSingletion<ObjectPool>.Instance.RecycleCleanStatusAsGoRoot(gameObject);
        }

        public override void CleanSelf()
        {
            // Clearing poping stops Update from scaling the object while it sits in the pool. The
            // next OnEnable calls StartPop, which sets it again.
            lastTime = 0;
            poping = false;
        }
    }
}

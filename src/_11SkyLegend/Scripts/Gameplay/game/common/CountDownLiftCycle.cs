/*
 * Runs a per-frame countdown from totalLifeTime toward zero once StartCountDown is called. Each
 * frame it passes the remaining fraction and the raw time to display hooks, and it calls Die once
 * the time drops below zero. Enabling the component calls Init, which refills leftLifeTime, and
 * CleanSelf stops the counting. Subclasses override the hooks and Die to fade or remove their
 * object.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.common
{
    /**
 * 在生命周期里
 */
    public class CountDownLiftCycle : MonoBehaviour, ICleanable
    {
        public float leftLifeTime;

        public float totalLifeTime;

        protected bool countingDown;

        public void StartCountDown()
        {
            countingDown = true;
        }

        private void OnEnable()
        {
            Init();
        }

        protected virtual void Update()
        {
            if (countingDown)
            {
                leftLifeTime -= UnityEngine.Time.deltaTime;
                // Counting stays on after Die, so Die runs again on each later frame while the
                // time is still negative.
                if (leftLifeTime < 0)
                {
                    Die();
                }


                // The hooks still run in the frame Die is called, with a negative rate.
                // totalLifeTime must be nonzero for the rate to be finite.
                UpdateShowWithLeftRate(leftLifeTime / totalLifeTime);
                UpdateShow();
            }
        }

        protected virtual void UpdateShowWithLeftRate(float leftRate)
        {
        }


        protected virtual void UpdateShow()
        {
        }

        public virtual void Die()
        {
        }

        public virtual void Init()
        {
            leftLifeTime = totalLifeTime;
        }

        public void CleanSelf()
        {
            countingDown = false;
        }
    }
}

/*
 * Base for singleton managers that randomly switch to a new state from time to time. Update adds
 * elapsed seconds to currentAlreadyLastTime. A job scheduled through AsyncUtil.ScheduleDo with
 * checkDelay calls CheckAndChange. Once minLastTime has passed, each check has a
 * changeRatePerHundred percent chance to reset the timer and call the subclass's
 * SelectOneToChange.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /// <summary>
    /// on update ,Check and change 
    /// </summary>
    public abstract class CheckAndChangeBaseManager<T> : MonoSingletion<T> where T : MonoBehaviour
    {
        public int checkDelay = 100;//每次检查时间
        public int changeRatePerHundred = 10; //每次检查概率
        public float minLastTime = 100f; //最短持续时间
        private Coroutine scheduleTask;
        public float currentAlreadyLastTime = 0;

        public abstract void SelectOneToChange();

        public abstract void RandomTime();

        protected void OnEnable()
        {
            // Stops the previous job before scheduling a new one, so re-enabling does not run two
            // checks in parallel.
            if (null != scheduleTask)
            {
                AsyncUtil.StopCoroutine(scheduleTask);
            }

            scheduleTask = AsyncUtil.ScheduleDo(
                1,
                checkDelay, CheckAndChange);
        }

        private void CheckAndChange()
        {
            // Example: with minLastTime 100 and 40 s elapsed, no roll happens. At 100 s or more,
            // each check has a 10% chance with the defaults.
            if (currentAlreadyLastTime < minLastTime) return;
            if (MathUtil.Rate100(changeRatePerHundred))
            {
                currentAlreadyLastTime = 0;
                SelectOneToChange();
            }
        }

        public void Update()
        {
            // Time.deltaTime is scaled time, so the duration stops growing while the time scale is
            // 0.
            currentAlreadyLastTime += Time.deltaTime;
            UpdateDo();
        }

        protected virtual void UpdateDo()
        {
        }
    }
}

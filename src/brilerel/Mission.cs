/*
 * Tracks progress toward one mission: UpdateDataByOne adds one, and complete is true once
 * currentCount reaches targetCount.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;

namespace brilerel {
    public class Mission {
        public MissonEvent MissonEvent;
        public int targetCount;
        public int currentCount;

        internal void UpdateDataByOne() {
            currentCount++;
        }

        public bool complete() {
            return targetCount <= currentCount;
        }

        public string GetDesc() {
            if (targetCount <= 1) { //如果任务条件是一次，直接返回任务描述
                return MissonEvent.GetDesc();
            }

            // A target above one adds the count and a fixed suffix after the event text.
            return MissonEvent.GetDesc() + targetCount + "次";
        }
    }
}

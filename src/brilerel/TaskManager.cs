using System.Collections.Generic;

namespace brilerel {
    /// <summary>
    /// Counts record events toward the missions of the current mission line from MissionConfig.
    /// </summary>
    public class TaskManager : MonoSingletion<TaskManager> {
        public int currentLevel = 0;

        /// <summary>
        /// Each mission whose event matches (same record type and degree) counts one more.
        /// </summary>
        public void ReceiveEvent(MissonEvent missonEvent) {
            foreach (var mission in GetCurrentMissions()) {
                if (mission.MissonEvent.Equals(missonEvent)) {
                    mission.UpdateDataByOne();
                }
            }
        }

        public string GetCurrentTaskLineDesc(int index) {
            return GetCurrentMissions()[index].GetDesc();
        }

        public bool GetCurrentTaskLineComplete(int index) {
            return GetCurrentMissions()[index].complete();
        }

        private List<Mission> GetCurrentMissions() {
            // init fills the config only once, so it is safe before every read.
            MissionConfig.instance.init();
            return MissionConfig.instance.getMissions(currentLevel);
        }
    }
}

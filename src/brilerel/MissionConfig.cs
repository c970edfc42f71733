/*
 * Builds a fixed table of missions for each level number in one static instance. init fills levels
 * 0 to 3, each with a dash mission and an enemy-destroy mission, both of degree 1 and target 1.
 * getMissions returns the stored list itself, so progress written to its Mission objects stays in
 * the table. It throws for a level that was never added.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;

namespace brilerel {
    public class MissionConfig {
        public static MissionConfig instance = new MissionConfig();
        private Dictionary<int, List<Mission>> dic = new Dictionary<int, List<Mission>>();


        public List<Mission> getMissions(int levelNum) {
            return dic[levelNum];
        }


        public void init() {
            // This guard lets init run more than once; without it Dictionary.Add would throw
            // ArgumentException for key 0 on the second call.
            if (dic.Count > 0) {
                return;
            }

            addMission0();
            addMission1();
            addMission2();
            addMission3();
        }

        private void addMission0() {
            var list = new List<Mission>();
            list.Add(GenMission(RecordEventType.dash_used, 1, 1));
            list.Add(GenMission(RecordEventType.enemy_destroy, 1, 1));
            dic.Add(0, list);
        }

        private void addMission1() {
            var list = new List<Mission>();
            list.Add(GenMission(RecordEventType.dash_used, 1, 1));
            list.Add(GenMission(RecordEventType.enemy_destroy, 1, 1));
            dic.Add(1, list);
        }

        private void addMission2() {
            var list = new List<Mission>();
            list.Add(GenMission(RecordEventType.dash_used, 1, 1));
            list.Add(GenMission(RecordEventType.enemy_destroy, 1, 1));
            dic.Add(2, list);
        }

        private void addMission3() {
            var list = new List<Mission>();
            list.Add(GenMission(RecordEventType.dash_used, 1, 1));
            list.Add(GenMission(RecordEventType.enemy_destroy, 1, 1));
            dic.Add(3, list);
        }

        /// <summary>
        /// degree goes into the MissonEvent and targetNum becomes the count needed to complete;
        /// currentCount starts at 0.
        /// </summary>
        private Mission GenMission(RecordEventType type, int degree, int targetNum) {
            var mission = new Mission();
            mission.MissonEvent = new MissonEvent(type, degree);
            mission.targetCount = targetNum;
            return mission;
        }
    }
}

/*
 * Keeps the counters for the current run in one shared static instance. Distance is overwritten
 * with the latest value, the other two counters rise by one per call, and Reset zeroes all three.
 */
namespace brilerel {
    public class CurrentPlayRecordManager {
        public static CurrentPlayRecordManager instance = new CurrentPlayRecordManager();

        public int fly_distance;
        public int ghost_destroyed;
        public int collect;

        public void Reset() {
            fly_distance = 0;
            ghost_destroyed = 0;
            collect = 0;
        }

        public void UpdateFlyDistance(int dis) {
            fly_distance = dis;
        }

        public void UpdateGhostDestroyed() {
            ghost_destroyed++;
        }

        public void UpdateCollect() {
            collect++;
        }
    }
}

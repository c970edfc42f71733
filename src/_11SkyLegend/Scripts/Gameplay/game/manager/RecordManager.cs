/*
 * Keeps lifetime counters for destroyed enemies, boosts, injuries, dashes, pops, distance and best
 * score. They are loaded from StoreManager when the component is enabled and written back by
 * SaveData. Each counter method changes its field and then asks StoreManager.instance.StoreAllData
 * to persist. ResetData zeroes the persisted counters and saves them directly. pop_count has no
 * method here and is incremented from outside.
 */
using _11SkyLegend.Scripts.Gameplay.store;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /**
 * total statistics manager
 */
    public class RecordManager : MonoSingletion<RecordManager>, IDataProvider
    {
        public int distance = 0;

        public int enemy_destroy = 0;

        public int injured = 0;

        public int boost_get = 0;

        public int dash_count = 0;

        public int pop_count = 0;

        public int max_distance = 0;
        public int total_distance = 0;
        public int highest_score = 0;


        void OnEnable()
        {
            ReadAndPrepareData();
        }

        /// <summary>
        /// enemy_destroy is persisted under the ghost_destroy_cnt key.
        /// </summary>
        public void EnemyDestroy()
        {
            enemy_destroy++;
            StoreManager.instance.StoreAllData();
        }

        public void BoostGet()
        {
            boost_get++;
            StoreManager.instance.StoreAllData();
        }

        public void Injure()
        {
            injured++;
            StoreManager.instance.StoreAllData();
        }

        public void DashCount()
        {
            dash_count++;
            StoreManager.instance.StoreAllData();
        }

        /// <summary>
        /// Worked example: runs of 300 then 200 leave total_distance at 500 and max_distance at
        /// 300. Each call triggers two store saves.
        /// </summary>
        public void UpdateDistance(int distance)
        {
            TotalDistance(distance);
            MaxDistance(distance);
        }

        private void TotalDistance(int distance)
        {
            total_distance += distance;
            StoreManager.instance.StoreAllData();
        }

        public void UpdateScore(int score)
        {
            // Only a strictly higher score replaces the best, but the store is asked to save
            // either way.
            if (score > highest_score)
            {
                highest_score = score;
            }

            StoreManager.instance.StoreAllData();
        }


        private void MaxDistance(int distance)
        {
            if (distance > max_distance)
            {
                max_distance = distance;
            }

            StoreManager.instance.StoreAllData();
        }

        /// <summary>
        /// The distance field is left untouched because it is not among the persisted values.
        /// </summary>
        public void ResetData()
        {
            boost_get = 0;
            enemy_destroy = 0;
            injured = 0;
            dash_count = 0;
            pop_count = 0;
            total_distance = 0;
            max_distance = 0;
            highest_score = 0;
            SaveData();
        }

        public void SaveData()
        {
            // Writes through Instance rather than this, so the values saved are the singleton's.
            StoreManager.instance.SetStatic(StoreKey.dash_cnt, Instance.dash_count);
            StoreManager.instance.SetStatic(StoreKey.pop_cnt, Instance.pop_count);
            StoreManager.instance.SetStatic(StoreKey.injured_cnt, Instance.injured);
            StoreManager.instance.SetStatic(StoreKey.boost_get_cnt, Instance.boost_get);
            StoreManager.instance.SetStatic(StoreKey.ghost_destroy_cnt, Instance.enemy_destroy);
            StoreManager.instance.SetStatic(StoreKey.highest_score, Instance.highest_score);
            StoreManager.instance.SetStatic(StoreKey.max_distance, Instance.max_distance);
            StoreManager.instance.SetStatic(StoreKey.total_distance, Instance.total_distance);
        }

        /// <summary>
        /// Keys must match those in SaveData, or values would be read from a different slot than
        /// they were written to.
        /// </summary>
        public void ReadAndPrepareData()
        {
            boost_get = StoreManager.instance.GetInt(StoreKey.boost_get_cnt);
            enemy_destroy = StoreManager.instance.GetInt(StoreKey.ghost_destroy_cnt);
            injured = StoreManager.instance.GetInt(StoreKey.injured_cnt);
            dash_count = StoreManager.instance.GetInt(StoreKey.dash_cnt);
            pop_count = StoreManager.instance.GetInt(StoreKey.pop_cnt);
            total_distance = StoreManager.instance.GetInt(StoreKey.total_distance);
            max_distance = StoreManager.instance.GetInt(StoreKey.max_distance);
            highest_score = StoreManager.instance.GetInt(StoreKey.highest_score);
        }
    }
}

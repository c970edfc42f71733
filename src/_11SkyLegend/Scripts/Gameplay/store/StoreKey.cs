/*
 * PlayerPrefs key names, grouped by prefix: setting: for options; static: for counters, records
 * and the health and energy caps; account: for the gem balance. Values are stored under these
 * exact strings, so renaming one leaves data saved under the old name unread.
 */
namespace _11SkyLegend.Scripts.Gameplay.store
{
    public class StoreKey
    {
        public  const string music_on = "setting:music_on";
        public  const string sound_on = "setting:sound_on";
        public  const string health_bar_on = "setting:healthBar";
        public  const string dice_on = "setting:dice_on";
        public  const string zen_on = "setting:zen_on";
        public  const string lang_select = "setting:lang_select";
        public  const string music_volume = "setting:music_volume";
        public  const string sound_volume = "setting:sound_volume";

        public  const string dash_cnt = "static:dash_cnt";
        public  const string pop_cnt = "static:pop_cnt";
        public  const string ghost_destroy_cnt = "static:ghost_destroy_cnt";
        public  const string ghost_vanish_cnt = "static:ghost_vanish_cnt";
        public  const string crystal_get_cnt = "static:crystal_get_cnt";
        public  const string boost_get_cnt = "static:boost_get_cnt";
        public  const string injured_cnt = "static:injured_cnt";

        public const string highest_score = "static:highest_score";
        public const string total_distance = "static:total_distance";
        public const string max_distance = "static:max_distance";
        
        /// <summary>
        /// Read and written by UpgradableDataProvider; StoreManager.GetInt returns 0 when these
        /// were never saved.
        /// </summary>
        public  const string max_health = "static:max_health";
        public  const string max_enegy = "static:max_enegy";
        
        public  const string crystal_cnt = "account:crystal_cnt";
    }
}

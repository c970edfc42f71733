/*
 * Holds user settings and loads them from StoreManager when enabled: health bar, dice and zen
 * switches, language, music and sound switches, and two volumes. Every setter changes one field
 * and then calls SaveData, which rewrites all settings. Fields changed directly are therefore
 * persisted at the next setter call.
 */
using _11SkyLegend.Scripts.Gameplay.store;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /**
     * user personal setting
     */
    public class UserSettingManager : MonoSingletion<UserSettingManager>, IDataProvider
    {
        public bool healthBarOn;

        public bool diceEnable;

        public bool zenEnable;

        /// <summary>
        /// These two switches change only through ResetData and ReadAndPrepareData in this class.
        /// </summary>
        private bool music = true;

        private bool sound = true;

        public int langSelect;

        //0-1
        public float musicVolume;

        /// <summary>
        /// Neither volume setter clamps, so values are stored as given.
        /// </summary>
        public float soundVolume;


        void OnEnable()
        {
            ReadAndPrepareData();
        }

        public void ResetData()
        {
            // Defaults are all three switches off, language 1, both volumes 0.5, and music and
            // sound on.
            healthBarOn = false;
            diceEnable = false;
            zenEnable = false;
            langSelect = 1;
            musicVolume = 0.5f;
            soundVolume = 0.5f;
            music = true;
            sound = true;
            SaveData();
        }

        public void SaveData()
        {
            StoreManager.instance.SetSetting(StoreKey.health_bar_on, healthBarOn);
            StoreManager.instance.SetSetting(StoreKey.dice_on, diceEnable);
            StoreManager.instance.SetSetting(StoreKey.zen_on, zenEnable);
            StoreManager.instance.SetInt(StoreKey.lang_select, langSelect);

            StoreManager.instance.SetSetting(StoreKey.music_on, music);
            StoreManager.instance.SetSetting(StoreKey.sound_on, sound);

            StoreManager.instance.SetFloat(StoreKey.music_volume, musicVolume);
            StoreManager.instance.SetFloat(StoreKey.sound_volume, soundVolume);
        }

        public void ReadAndPrepareData()
        {
            // Booleans are read with GetSetting, language with GetInt and volumes with GetFloat,
            // matching how SaveData writes them.
            healthBarOn = StoreManager.instance.GetSetting(StoreKey.health_bar_on);
            diceEnable = StoreManager.instance.GetSetting(StoreKey.dice_on);
            zenEnable = StoreManager.instance.GetSetting(StoreKey.zen_on);
            langSelect = StoreManager.instance.GetInt(StoreKey.lang_select);

            music = StoreManager.instance.GetSetting(StoreKey.music_on);
            sound = StoreManager.instance.GetSetting(StoreKey.sound_on);


            musicVolume = StoreManager.instance.GetFloat(StoreKey.music_volume);
            soundVolume = StoreManager.instance.GetFloat(StoreKey.sound_volume);
        }


        public void TaggleBar()
        {
            if (healthBarOn)
            {
                healthBarOn = false;
            }
            else
            {
                healthBarOn = true;
            }

            SaveData();
        }

        public void DiceEnable()
        {
            // Dice and zen can only be switched on here; only ResetData turns them off again.
            diceEnable = true;
            SaveData();
        }

        public void ZenEnable()
        {
            zenEnable = true;
            SaveData();
        }

        //set language select
        public void SelectLang(int select)
        {
            langSelect = select;
            SaveData();
        }


        public void SetMusicVolue(float volumnRate)
        {
            musicVolume = volumnRate;
            SaveData();
        }

        public void SetSoundVolue(float volumnRate)
        {
            soundVolume = volumnRate;
            SaveData();
        }
    }
}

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

        private bool music = true;

        private bool sound = true;

        public int langSelect;

        //0-1
        public float musicVolume;

        public float soundVolume;


        /// <summary>
        /// Loads saved settings each time the component is enabled.
        /// </summary>
        void OnEnable()
        {
            ReadAndPrepareData();
        }

        /// <summary>
        /// Defaults: language 1, both volumes 0.5, music and sound on, other options off. Written
        /// to storage at once.
        /// </summary>
        public void ResetData()
        {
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
            // Keys must match those read in ReadAndPrepareData.
            StoreManager.instance.SetSetting("setting:healthBar", healthBarOn);
            StoreManager.instance.SetSetting("setting:dice_on", diceEnable);
            StoreManager.instance.SetSetting("setting:zen_on", zenEnable);
            StoreManager.instance.SetInt("setting:lang_select", langSelect);

            StoreManager.instance.SetSetting("setting:music_on", music);
            StoreManager.instance.SetSetting("setting:sound_on", sound);

            StoreManager.instance.SetFloat("setting:music_volume", musicVolume);
            StoreManager.instance.SetFloat("setting:sound_volume", soundVolume);
        }

        public void ReadAndPrepareData()
        {
            healthBarOn = StoreManager.instance.GetSetting("setting:healthBar");
            diceEnable = StoreManager.instance.GetSetting("setting:dice_on");
            zenEnable = StoreManager.instance.GetSetting("setting:zen_on");
            langSelect = StoreManager.instance.GetInt("setting:lang_select");

            music = StoreManager.instance.GetSetting("setting:music_on");
            sound = StoreManager.instance.GetSetting("setting:sound_on");


            musicVolume = StoreManager.instance.GetFloat("setting:music_volume");
            soundVolume = StoreManager.instance.GetFloat("setting:sound_volume");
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

        /// <summary>
        /// Only turns the option on; this class has no way to turn it off.
        /// </summary>
        public void DiceEnable()
        {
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

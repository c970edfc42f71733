/*
 * Thin wrapper over Unity PlayerPrefs, reached through the static instance field. Booleans are
 * stored as 1 or 0 ints, and the whole-save and reset calls hand off to RecordManager.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;
using UnityEngine.UI;

namespace _11SkyLegend.Scripts.Gameplay.store
{
    public class StoreManager
    {
        public static StoreManager instance = new StoreManager();

        public void SetStatic(string key, int value)
        {
            PlayerPrefs.SetInt(key,value);
        }
        public void SetSetting(string key, bool value)
        {
            int v = 0;
            if(value) v = 1;
            PlayerPrefs.SetInt(key,v);
        }
        
        public void SetFloat(string key, float value)
        {
            PlayerPrefs.SetFloat(key,value);
        }

        public float GetFloat(string key)
        {
            // A float key never saved reads as 1 here instead of 0.
            return PlayerPrefs.GetFloat(key,1);
        }

        public void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key,value);
        }


        public bool GetSetting(string key)
        {
            // Only a stored 1 counts as true, and a missing key reads 0, so it is false.
            if (PlayerPrefs.GetInt(key)!=1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same 1/0 encoding as SetSetting, used for role data keys.
        /// </summary>
        public void SetRoleData(string key, bool value)
        {
            int v = 0;
            if(value) v = 1;
            PlayerPrefs.SetInt(key,v);
        }
        public void SetRoleData(string key, int intValue)
        {
            PlayerPrefs.SetInt(key,intValue);
        }
        
        
        public int GetInt(string key)
        {
            // Missing keys read as 0.
            return PlayerPrefs.GetInt(key);
        }

        public void StoreAllData()
        {
            RecordManager.Instance.SaveData();
        }

        public void ResetAllData()
        {
            RecordManager.Instance.ResetData();
        }

    }
    
}

/*
 * Holds the saved health and energy caps and reads live values from the player. OnEnable loads
 * both caps from PlayerPrefs. Every increase or reset writes both keys back, and EnegyController
 * reads the energy cap through getMaxEnegy.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.store;
using DranoVel;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay
{
    public interface IUpgradableDataProvider
    {
        int GetMaxHealth();
        int GetCurrentHealth();
        int GetCurrentEnegy();
        bool IsMaxEnegy();
        bool IsMaxHealth();
    }
    public class UpgradableDataProvider:MonoSingletion<UpgradableDataProvider>,IUpgradableDataProvider,IDataProvider
    {
        private GameObject player;

        public int MaxEnegy = 1;
        public int MaxHealth = 1;

        /// <summary>
        /// Reading here overwrites the field defaults of 1. A key never saved reads as 0 from
        /// PlayerPrefs, so a first run starts both caps at 0 until ResetData or an upgrade saves a
        /// value.
        /// </summary>
        private void OnEnable()
        {
            ReadAndPrepareData();
        }

        public int GetMaxHealth()
        {
            return MaxHealth;
        }


        public int GetCurrentHealth()
        {
            // Looks up the player object and its health component on every call.
            return GameUtil.GetPlayer().GetComponent<PlayerSpriteHealthManager>().GetHealth();
        }
        public int GetCurrentEnegy()
        {
            return GameUtil.GetPlayer().GetComponent<EnegyController>().GetEnegy();
        }

        public bool IsMaxEnegy()
        {
            // Reports the cap as maxed once it reaches or passes Constant.maxEnegy.
            return Constant.maxEnegy <= MaxEnegy;
        }
        public bool IsMaxHealth()
        {
            return Constant.maxHealth <= MaxHealth;
        }

        public int getMaxEnegy()
        {
            return MaxEnegy;
        }

        public void IncreaseHealth()
        {
            MaxHealth++;
            // Saving right after the increment keeps the stored cap in step with the purchase.
            SaveData();
        }
        public void IncreaseEnegy()
        {
            MaxEnegy ++;
            SaveData();
        }
        public void ResetData()
        {
            MaxEnegy = 1;
            MaxHealth = 1;
            SaveData();
        }

        public void SaveData()
        {
            StoreManager.instance.SetRoleData(StoreKey.max_health,MaxHealth);
            StoreManager.instance.SetRoleData(StoreKey.max_enegy,MaxEnegy);
        }

        public void ReadAndPrepareData()
        {
            MaxHealth = StoreManager.instance.GetInt(StoreKey.max_health);
            MaxEnegy = StoreManager.instance.GetInt(StoreKey.max_enegy);
            Debug.Log("ReadAndPrepareData--"+MaxHealth);
        }
    }
   
}

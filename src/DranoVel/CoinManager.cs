/*
 * Holds the player's coin count in memory and loads it from StoreManager under
 * StoreKey.crystal_cnt on Awake. Each add or successful removal writes the count back and raises
 * CoinsUpdated with the new total.
 */
using System;
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.store;

namespace DranoVel
{
    // Clase para gestionar las monedas del jugador
    public class CoinManager : MonoSingletion<CoinManager>, IDataProvider
    {
        private int Coins; // Contador de monedas del jugador

        private void Awake()
        {
            ReadAndPrepareData();
        }

        // M?todo para agregar monedas al total actual
        public void AddCoins(int amount)
        {
            Coins += amount;
            SaveData();
            CoinsUpdated(Coins);
        }

        /// <summary>
        /// The empty default delegate lets CoinsUpdated be invoked without a null check, even when
        /// nobody has subscribed.
        /// </summary>
        public static event Action<int> CoinsUpdated = delegate { };

        public int GetCoin()
        {
            return Coins;
        }

        public bool RemoveCoins(int amount)
        {
            // If the balance is too small, this returns false and leaves both the coins and the
            // stored value unchanged. With 50 coins, RemoveCoins(80) fails, while RemoveCoins(50)
            // leaves 0.
            if (Coins < amount) return false;
            Coins -= amount;
            SaveData();
            CoinsUpdated(Coins);
            return true;
        }

        public bool HasEnough(int amount)
        {
            return Coins >= amount;
        }

        public void ResetData()
        {
            Coins = 0;
            SaveData();
        }

        public void SaveData()
        {
            StoreManager.instance.SetRoleData(StoreKey.crystal_cnt, Coins);
        }

        public void ReadAndPrepareData()
        {
            Coins = StoreManager.instance.GetInt(StoreKey.crystal_cnt);
        }
    }
}

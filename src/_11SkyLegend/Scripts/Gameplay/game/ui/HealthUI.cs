/*
 * Each frame fills the health and energy sliders with current value divided by total. Example:
 * health 2 of 3 gives 0.667.
 */
using DranoVel;
using UnityEngine;
using UnityEngine.UI;

namespace _11SkyLegend.Scripts.Gameplay.game.ui
{
    public class HealthUI : MonoBehaviour
    {
        #region Attribute

        public Text tx; //分数
        public Slider healthSlider; //血量滑动条
        public Slider enegySlider; //能量滑动条
        public int totalHealth = 3; //总血量
        public int totalEnegy = 3; //总能量
        private GameObject player;

        #endregion

        void Start()
        {
            // The player is found by the object name "Player", once.
            player = GameObject.Find("Player");
        }

        void Update()
        {
            // Multiplying by 1.0f makes the division float arithmetic before dividing by the
            // total.
            healthSlider.value =
                (player.GetComponent<PlayerSpriteHealthManager>().GetHealth() * 1.0f) / totalHealth; //血量浮动
            enegySlider.value =
                (player.GetComponent<EnegyController>().GetEnegy() * 1.0f) / totalEnegy; //能量浮动
        }
    }
}

/*
 * Fades a UI Text out over its countdown and destroys the GameObject in Die; Init sets the total
 * life to 2, calls the base, then starts counting.
 */
using UnityEngine;
using UnityEngine.UI;
namespace _11SkyLegend.Scripts.Gameplay.game.common
{
	public class UICountDown : CountDownLiftCycle
    {
        protected override void UpdateShowWithLeftRate(float leftRate)
        {
            var color = GetComponent<Text>().color;
            // Alpha comes from the left and total lifetime fields, not the leftRate argument: 0.5
            // left of 2 gives alpha 0.25.
            color.a = this.leftLifeTime / this.totalLifeTime;
            GetComponent<Text>().color = color;
        }

        public override void Die()
        {
            Destroy(this.gameObject);
        }



        public override void Init()
        {
            totalLifeTime = 2;
            base.Init();
            base.countingDown = true;
            
        }
    }
}

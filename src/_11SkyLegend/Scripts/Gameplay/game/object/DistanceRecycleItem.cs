/*
 * Returns its object to the ObjectPool once it is more than 150 units from the player;
 * Vector2.Distance drops z, so only x and y count.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.@object
{
    public class DistanceRecycleItem:MonoBehaviour
    { 
        private void Start()
        {
            
        }

        private void Update()
        {
            if (Vector2.Distance(PlayerController.Instance.transform.position, transform.position) > 150)
            {
                ObjectPool.Instance.RecycleObj(this.gameObject);
            }
        }

    }

}

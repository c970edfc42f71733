/*
 * Pickup that returns itself to the ObjectPool when a 2D collider tagged Player enters its
 * trigger.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class ProtectorItem: MonoBehaviour
    {
        private void Start()
        {
            
        }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.CompareTag("Player"))
            {
                ObjectPool.Instance.RecycleObj(this.gameObject);
            }
        }
    }
}

/*
 * Gives its GameObject back to the shared ObjectPool when Recycle is called.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class BaseRecyclable : MonoBehaviour
    {
        public void Recycle()
        {
            ObjectPool.Instance.RecycleObj(this.gameObject);   
        }
    }
}

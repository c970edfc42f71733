using UnityEngine;

namespace DranoVel
{
    /// <summary>
    /// Base health component with a starting health of 3. OnDamage subtracts damage, clamps health
    /// at zero and calls Die when it reaches zero. recover and Die are empty virtual hooks that
    /// subclasses override.
    /// </summary>
    public class SpriteHealthManager : MonoBehaviour
    {
        public int health = 3;

        public virtual void OnDamage(int damage, Vector3 point)
        {
            health -= damage;
            if (health < 0)
            {
                health = 0;
            }

            if (health == 0)
            {
                Die();
            }

            OnDamageEffect(point);
        }

        private void OnDamageEffect(Vector3 point)
        {
        }

        public virtual void recover(int count)
        {
        }

        public virtual void Die()
        {
        }
    }
}

using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace DranoVel
{
    /// <summary>
    /// Pooled shield that is set to scale 5 when enabled and returns itself to the pool once
    /// existTime exceeds lifeTime.
    /// </summary>
    public class ShieldController : RecursiveRecycleGoRoot
    {
        public float lifeTime;
        public float existTime;

        public void OnEnable()
        {
            transform.localScale = new Vector3(5f, 5f, 5f);
        }

        public void FixedUpdate()
        {
            // Inside FixedUpdate, Time.deltaTime gives the fixed step, so the lifetime is counted
            // in scaled physics time.
            existTime += Time.deltaTime;
            if (existTime > lifeTime) MonoSingletion<ObjectPool>.Instance.RecycleCleanStatusAsGoRoot(gameObject);
        }


        void OnTriggerEnter(Collider other)
        {
        }

        public override void CleanSelf()
        {
            // The counter is reset on recycle so that a reused shield gets its full lifetime.
            existTime = 0;
        }
    }
}

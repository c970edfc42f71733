/*
 * Pooled particle effect: StartExplosion plays the ParticleSystem in a coroutine, waits its start
 * lifetime multiplier in seconds, then returns the object to the ObjectPool.
 */
using System.Collections;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class ParticleController:RecursiveRecycleGoRoot
    {
        private ParticleSystem parSys;
        public void StartExplosion()
        {
            // Looked up once and kept, since pooled instances are reused.
            if (parSys == null)
            {
                parSys = GetComponent<ParticleSystem>();
            }
            StartCoroutine(Exploring());
        }

        IEnumerator Exploring()
        {
            parSys.Play();
            // For example, a start lifetime multiplier of 1.5 recycles the object 1.5 s after
            // Play.
            yield return new WaitForSeconds(parSys.main.startLifetimeMultiplier);
            ObjectPool.Instance.RecycleObj(this.gameObject);
        }

        public override void CleanSelf()
        {
            
        }
    }
}

/*
 * Base for pooled sprite roots that register with a SpriteSpawner in init and report back to it
 * through InfoDie when the pool cleans them.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace DefaultNamespace
{
    public class RootSpriteController : RecursiveRecycleGoRoot
    {
        protected SpriteSpawner spawnManager;

        public virtual void init(SpriteSpawner spriteSpawner)
        {
            this.spawnManager = spriteSpawner;
            spriteSpawner.Add(this);
        }

        public override void CleanSelf()
        {
            // A sprite that was recycled without init has no spawner, so there is nothing to
            // notify.
            if (spawnManager != null)
                spawnManager.InfoDie(this);
        }
    }
}

using _11SkyLegend.Scripts.Gameplay.game.item;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;
using DefaultNamespace;
using DranoVel;
using UnityEngine;

/// <summary>
/// Root of a ghost. A pop that reaches it destroys it for the record and the pop score; popped or
/// out of life time, it explodes and goes back to the pool.
/// </summary>
public class GhostSpriteController : RootSpriteController
{
    /// <summary>
    /// The contacts of the large AttractMove trigger below reach this object too, so a pop counts
    /// only while its bubble overlaps the ghost's own collider.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.GetComponent<PopController>() != null && Reached((SphereCollider) other))
        {
            MonoSingletion<EventManager>.Instance.SendEvent(new RecordEvent(RecordEventType.enemy_destroy));
            MonoSingletion<EventManager>.Instance.SendEvent(new ScoreEvent(ScoreEventType.pop_destroy, transform.position));
            ExplosionDie();
        }
    }

    private bool Reached(SphereCollider pop)
    {
        float reach = pop.radius * pop.transform.lossyScale.x + GetComponent<SphereCollider>().radius * transform.lossyScale.x;
        return Vector3.Distance(pop.transform.position, transform.position) <= reach;
    }

    /// <summary>
    /// The explosion effect recycles itself once its particles are gone.
    /// </summary>
    public void ExplosionDie()
    {
        GameObject explosion = MonoSingletion<ObjectPool>.Instance.GetObj(GameUtil.GetHolder().transform,
            transform.position, PrefabConstant.GhostExplosion);
        explosion.GetComponent<ParticleController>().StartExplosion();
        RootRecycleSelf();
    }
}

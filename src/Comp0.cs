/*
 * On enable, if no GhostSpriteController exists among its children, waits 0.3 seconds and then
 * takes one Ghost1 from the object pool at this object's local origin.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp0 : RecursiveRecycleGoRoot
{
    private void OnEnable()
    {
        // The check stops a reused pooled object from stacking a second ghost each time it is
        // re-enabled.
        if (GetComponentInChildren<GhostSpriteController>() != null)
        {
            return;
        }

        AsyncUtil.Delay(0.3f, Prepare);
    }

    void Prepare()
    {
        ObjectPool.Instance.GetObjLocal(transform, Vector3.zero, PrefabConstant.Ghost1);
    }
    public override void CleanSelf()
    {
        
    }
}

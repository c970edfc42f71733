/*
 * Builds a vertical line of four pooled Ghost1 objects centred on this transform on enable, and
 * skips the build if a ghost is already among its children.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp4 : RecursiveRecycleGoRoot
{
    private void OnEnable()
    {
        if (GetComponentInChildren<GhostSpriteController>() != null)
        {
            return;
        }
        Prepare();
    }

    void Prepare()
    {
        // Offsets are -30, -10, 10 and 30 units on local y, so neighbours are 20 units apart and
        // the line is symmetric about the origin.
        ObjectPool.Instance.GetObjLocal(transform,Vector3.down*30, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.down*10, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*10, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*30, PrefabConstant.Ghost1);
    }

    void Update()
    {
    }
    public override void CleanSelf()
    {
        
    }
}

/*
 * Builds a plus-shaped group of four pooled Ghost1 objects around this transform as soon as it is
 * enabled, and skips the build if a ghost is already among its children.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp2 : RecursiveRecycleGoRoot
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
        // Offsets are local, 20 units up, down, left and right, so the four ghosts form a cross
        // centred on this object.
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*20, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.down*20, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.left*20, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.right*20, PrefabConstant.Ghost1);
    }

    void Update()
    {
    }

    public override void CleanSelf()
    {
        
    }
}

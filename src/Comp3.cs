/*
 * Builds a vertical column of four pooled Ghost1 objects above this transform on enable, and skips
 * the build when a ghost already exists among its children.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp3 : RecursiveRecycleGoRoot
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
        // Local offsets run 1, 20, 40 and 60 units up, so the column starts just above the origin
        // rather than on it.
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*20, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*40, PrefabConstant.Ghost1);
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*60, PrefabConstant.Ghost1);
    }

    void Update()
    {
    }
    public override void CleanSelf()
    {
        
    }
}

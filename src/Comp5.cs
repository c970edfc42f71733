/*
 * On enable, unless a GhostSpriteController already exists among its children, pulls the prefab
 * named by PrefabConstant.Comp0 from the pool and places it at local zero under this transform.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp5 : RecursiveRecycleGoRoot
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
        ObjectPool.Instance.GetObjLocal(transform, Vector3.zero, PrefabConstant.Comp0);
    }

    public override void CleanSelf()
    {
        
    }
}

using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class Comp3 : RecursiveRecycleGoRoot
{
    private void OnEnable()
    {
        // Skip if any ghost already exists below, so re-enabling does not add a second column.
        if (GetComponentInChildren<GhostSpriteController>() != null)
        {
            return;
        }
        Prepare();
    }

    void Prepare()
    {
        // Column at local y = 1, 20, 40, 60; the first ghost sits one unit above the root.
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up, "Prefabs/Gameplay/01.Sprites/Enemy/Ghost");
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*20, "Prefabs/Gameplay/01.Sprites/Enemy/Ghost");
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*40, "Prefabs/Gameplay/01.Sprites/Enemy/Ghost");
        ObjectPool.Instance.GetObjLocal(transform,Vector3.up*60, "Prefabs/Gameplay/01.Sprites/Enemy/Ghost");
    }

    void Update()
    {
    }
    public override void CleanSelf()
    {
        
    }
}

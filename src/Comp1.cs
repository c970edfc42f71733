/*
 * On enable, if no GhostSpriteController exists among its children, waits 0.5 seconds and then
 * pulls one Ghost1 from the object pool at local position zero.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp1 : RecursiveRecycleGoRoot
{
    private void OnEnable()
    {
        if (GetComponentInChildren<GhostSpriteController>() != null)
        {
            return;
        }

        AsyncUtil.Delay(0.5f, Prepare);
    }

    void Prepare()
    {
        ObjectPool.Instance.GetObjLocal(transform,Vector3.zero, PrefabConstant.Ghost1);
    }

    void Update()
    {
    }
    public override void CleanSelf()
    {
        
    }
}

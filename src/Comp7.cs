/*
 * On enable, fans out four pooled Comp5 prefabs from this transform, each 150 units below it, with
 * its rotation and PatrolMove phase spread by its index.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp7 : RecursiveRecycleGoRoot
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
        int count = 4;
        int distance = 150;
        for (int i = 0; i < count; ++i)
        {
            // With count 4 the phase is i·π/4 and the rotation is 45·i degrees: 0, 45, 90, 135.
            // 180/count is integer division, so a count of 7 would give 25 degree steps.
            var go = ObjectPool.Instance.GetObjLocal(transform, Vector3.down * distance, PrefabConstant.Comp5); 
            go.GetComponentInChildren<PatrolMove>().Param(distance, 0.02f, Mathf.PI / count * i);
            go.transform.localRotation = Quaternion.Euler(0, 0, 180 / count * i);
        }
    }
    public override void CleanSelf()
    {
        
    }
}

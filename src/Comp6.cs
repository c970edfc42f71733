/*
 * On enable, fans out six pooled Comp5 prefabs around this transform, each starting 150 units
 * below it, with its rotation and PatrolMove phase offset by its index.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp6 : RecursiveRecycleGoRoot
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
        if (GetComponentInChildren<GhostSpriteController>() != null)
        {
            return;
        }
        int count = 6;
        int distance = 150;
        for (int i = 0; i < count; ++i)
        {
            // PatrolMove gets the same 150 distance, speed 0.02 and phase i·π/6. Rotation is
            // 180/6·i = 30·i degrees, so i = 3 gives phase π/2 and 90 degrees. The integer
            // division is exact only while count divides 180.
            var go = ObjectPool.Instance.GetObjLocal(transform, Vector3.down * distance, PrefabConstant.Comp5); 
            go.GetComponentInChildren<PatrolMove>().Param(distance, 0.02f, Mathf.PI / count * i);
            go.transform.localRotation = Quaternion.Euler(0, 0, 180 / count * i);
        }
    }
    public override void CleanSelf()
    {
        
    }
}

/*
 * On enable, places four pooled Comp5 prefabs 150 units below this transform and turns them into
 * fixed spinning arms rather than patrolling ones.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class Comp8 : RecursiveRecycleGoRoot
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
            var go = ObjectPool.Instance.GetObjLocal(transform, Vector3.down * distance, PrefabConstant.Comp5); 
            // Rotate is read from the spawned root, but PatrolMove is read from a child. That
            // child is pinned 30 units down and then disabled, so it no longer moves on its own.
            // Rotations are 0, 45, 90 and 135 degrees.
            go.GetComponent<Rotate>().speed = 5;
            go.GetComponentInChildren<PatrolMove>().transform.localPosition = Vector3.down * 30;
            go.GetComponentInChildren<PatrolMove>().enabled = false;
            go.transform.localRotation = Quaternion.Euler(0, 0, 180 / count * i);
        }
    }
    public override void CleanSelf()
    {
        
    }
}

/*
 * When enabled, tops up this object's children with pooled Boost prefabs, placing each within
 * RadiusSize of its centre.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using System.Collections.Generic;
using UnityEngine;
using brilerel;

public class FlowPosGen : MonoBehaviour
{
    public int MaxNum;
    public int RadiusSize;
    public int eachRate;
    List<string> prefabs = new List<string>();

    private void OnEnable()
    {
        prefabs.Add(PrefabConstant.Boost);

        Gen();
    }

    private void Gen()
    {
        RecursiveRecycleGoRoot[] allBase = transform.GetComponentsInChildren<RecursiveRecycleGoRoot>();
        // GetComponentsInChildren also counts this object. Example: MaxNum 10 with 4 found gives 6
        // tries, each spawning only if MathUtil.Rate100(eachRate) passes; with 10 or more found,
        // nothing spawns.
        int remain = MaxNum - allBase.Length;
        while (remain-- > 0)
        {
            if (MathUtil.Rate100(eachRate))
            {
                Vector3 pos = Random.insideUnitCircle * RadiusSize;
                MonoSingletion<ObjectPool>.Instance.GetObj(transform, pos, GetPrefab());
            }
        }
    }


    string GetPrefab()
    {
        return prefabs[MathUtil.Range(0, prefabs.Count)];
    }
}

using System;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using Random = System.Random;
using brilerel;

/// <summary>
/// Awake caches the holder and a weighted list of drop prefabs. Start schedules one drop attempt
/// after a random delay. CleanSelf stops the recorded coroutines so that a drop cannot fire once
/// the object is cleaned up.
/// </summary>
public class DropModule : MonoBehaviour, ICleanable
{
    private Transform holder;
    private float lastTime;
    public int rate2Drop = 5;
    private List<string> genPrefab = new List<string>();
    private List<Coroutine> _coroutines = new List<Coroutine>();

    private void Awake()
    {
        holder = GameUtil.GetHolder().transform;
        genPrefab.Add(PrefabConstant.Coin);
        // EnegyPart is listed twice. A uniform index over the three entries then picks it two
        // times in three, against one in three for Coin.
        genPrefab.Add(PrefabConstant.EnegyPart);
        genPrefab.Add(PrefabConstant.EnegyPart);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Only one attempt is scheduled, 10 seconds plus MathUtil.Rnd(10) after Start.
        var coroutine = AsyncUtil.Delay(MathUtil.Rnd(10)+10f, Gen);
        _coroutines.Add(coroutine);
    }

    private void Gen()
    {
        if (MathUtil.Rate100(rate2Drop))
        {
            int index = MathUtil.Rnd(genPrefab.Count);
            // The drop is parented to the shared holder at this object's current world position,
            // so it outlives this object's transform.
            MonoSingletion<ObjectPool>.Instance.GetObj(holder, transform.position, genPrefab[index]);
        }
    }

    public void CleanSelf()
    {
        if (_coroutines == null)
        {
            return;
        }
        foreach (var coroutine in _coroutines)
        {
            AsyncUtil.StopCoroutine(coroutine);
        }
    }
}

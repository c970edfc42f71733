/*
 * Keeps spawning river-trail effects below this object while it is enabled. OnEnable starts two
 * AsyncUtil.ScheduleDo tasks, one pooling FlowTail and one FlowTailBoost, each given a random
 * integer from 0 to 9 and a random float from 10 to 20 as its timing arguments. CleanSelf stops
 * both tasks, and OnDestroy calls it so they do not outlive the object.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

public class GenGlowFlow : MonoBehaviour, ICleanable
{
    Coroutine flowCoroutine;
    Coroutine flowBoostCoroutine;
    private void OnEnable()
    {
        flowCoroutine = AsyncUtil.ScheduleDo(Random.Range(0, 10), Random.Range(10f, 20f), GenFlow);
        flowBoostCoroutine = AsyncUtil.ScheduleDo(Random.Range(0, 10), Random.Range(10f, 20f), GenFlowBoost);
    }

    private void GenFlow()
    {
        // A random point within 100 units of the spot 400 units below this object.
        Vector2 pos = Random.insideUnitCircle * 100 + new Vector2(this.transform.position.x, this.transform.position.y - 400);
        MonoSingletion<ObjectPool>.Instance.GetObj(GameUtil.GetHolder().transform, pos, PrefabConstant.FlowTail).GetComponent<RiverTrailSprite>().CleanSelf();
    }

    private void GenFlowBoost()
    {
        Vector2 pos = Random.insideUnitCircle * 100 + new Vector2(this.transform.position.x, this.transform.position.y - 400);
        MonoSingletion<ObjectPool>.Instance.GetObj(GameUtil.GetHolder().transform, pos, PrefabConstant.FlowTailBoost).GetComponent<RiverTrailSprite>().CleanSelf();
    }

    public void CleanSelf()
    {
        if (flowCoroutine != null) { AsyncUtil.StopCoroutine(flowCoroutine); }
        if (flowBoostCoroutine != null) { AsyncUtil.StopCoroutine(flowBoostCoroutine); }
    }

    private void OnDestroy()
    {
        CleanSelf();
    }

}

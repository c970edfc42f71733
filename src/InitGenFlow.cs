/*
 * At Start, spawns two FlowTail objects within 50 units and one FlowTailBoost within 100 units of
 * a point 50 below this object. Each is parented under GameUtil.GetHolder, and CleanSelf is called
 * on its RiverTrailSprite right after spawning.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

/// <summary>在游戏初期生成一些水流用于Check水流 在游戏展示中也使用了！</summary>
public class InitGenFlow : MonoBehaviour
{
    void Start()
    {
        GenFlow();
        GenFlow();
        GenFlowBoost();
    }

    void Update()
    {
        
    }

    private void GenFlow()
    {
        // For example, this object at (10, 0) puts the flow somewhere within radius 50 of (10,
        // -50).
        var pos = Random.insideUnitCircle * 50 + new Vector2(transform.position.x, transform.position.y - 50);
        var flow = MonoSingletion<ObjectPool>.Instance.GetObj(
            GameUtil.GetHolder().transform, pos,
            PrefabConstant.FlowTail);
        flow.GetComponent<RiverTrailSprite>().CleanSelf();
    }
    
    private void GenFlowBoost()
    {
        var pos = Random.insideUnitCircle * 100 + new Vector2(transform.position.x, transform.position.y - 50);
        var flow = MonoSingletion<ObjectPool>.Instance.GetObj(
            GameUtil.GetHolder().transform, pos,
            PrefabConstant.FlowTailBoost);
        flow.GetComponent<RiverTrailSprite>().CleanSelf();
    }
}

using _11SkyLegend.Scripts.Gameplay.game.spawn;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

/// <summary>
/// Spawn stores the parent's area size and then makes SpawnCount attempts. Each attempt passes
/// MathUtil.Rate100 with SpawnProbability and, when it succeeds, pulls a prefab path from the
/// CompSelector singleton. That prefab is placed at a random local point inside the area under this
/// transform.
/// </summary>
public class CompSpawner : RecursiveRecycleGoRoot
{
    public int SpawnCount;//生成几个
    public int SpawnProbability;//生成成功
    private Vector3 SpawnRange;

    public void Spawn(Vector3 fatherRange)
    {
        SpawnRange = fatherRange;
        SpawnThisLevel();
    }

    private void SpawnThisLevel()
    {
        for (int i = 0; i < SpawnCount; i++)
        {
            if (MathUtil.Rate100(SpawnProbability))
            {
                SpawnOne();
            }
        }
    }
    
    private void SpawnOne()
    {
        var go = ObjectPool.Instance.GetObj(transform, Vector3.zero, GetPrefabPath());
        // x and y are spread over half the range either way. For example, a range of (200, 100)
        // gives x in [-100, 100] and y in [-50, 50]. The local z takes this transform's world z.
        go.transform.localPosition = new Vector3(Random.Range(-SpawnRange.x/2,SpawnRange.x/2), Random.Range(-SpawnRange.y/2,SpawnRange.y/2), transform.position.z);
    }

    private string GetPrefabPath()
    {
        return MonoSingletion<CompSelector>.Instance.GetOnePath();
    }
    public override void CleanSelf(){
        
    }
}

/*
 * Keeps a single column of spawn cubes around the player's row, fixed at the start position's
 * column.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using brilerel;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    /// <summary>
    /// 获取当前角色的cube来显示区块
    /// </summary>
    public class FlowPosSpawnCubeManager : BaseSpawnCubeManager
    {
        public override string GetPrefabPath()
        {
            return PrefabConstant.FlowPosCube;
        }

        public override void Gen()
        {
            V2Pair playCubeNo = GetPlayCubeNo();
            V2Pair posNo = GetPosNo((util.GameUtil.GetStartPos()));
            int delay = 0;
            // Rows run from yMin_spawnCubeSizeRadius behind to spawnCubeSizeRadius ahead. With 1
            // and 2 that is rows y-1 to y+2, and delay counts only cubes actually added.
            for (int i = -yMin_spawnCubeSizeRadius; i <= spawnCubeSizeRadius; i++)
            {
                if (addIfAbsent(posNo.x, playCubeNo.y + i, delay))
                {
                    delay++;
                }
            }
        }

        public override bool Judge4Clean(SpawnCube sc)
        {
            V2Pair playCubeNo = GetPlayCubeNo();
            // Cleans exactly the rows Gen would not fill, so the two stay in step.
            if (sc.cubePos.y -playCubeNo.y >spawnCubeSizeRadius||playCubeNo.y-sc.cubePos.y>yMin_spawnCubeSizeRadius)
            {
                return true;
            }

            return false;
        }
    }
}

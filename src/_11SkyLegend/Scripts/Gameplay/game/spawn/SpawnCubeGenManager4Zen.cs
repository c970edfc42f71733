/*
 * Zen version of the environment spawn-cube manager. Its only override gives the
 * SpawnCubeGenAm4Zen prefab path to BaseSpawnCubeManager.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using brilerel;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    /// <summary>
    /// 环境SpawnCube的管理们
    /// </summary>
    public class SpawnCubeGenManager4Zen : BaseSpawnCubeManager
    {
        public override string GetPrefabPath()
        {
            return PrefabConstant.SpawnCubeGenAm4Zen;
        }

    }
    
    
    
}

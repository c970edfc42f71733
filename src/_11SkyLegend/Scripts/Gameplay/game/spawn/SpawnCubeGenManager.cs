/*
 * Environment spawn-cube manager whose only override gives the SpawnCubeGenAm prefab path. All
 * other behaviour comes from BaseSpawnCubeManager.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;
using brilerel;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    /// <summary>
    /// 环境SpawnCube的管理们
    /// </summary>
    public class SpawnCubeGenManager : BaseSpawnCubeManager
    {
        public override string GetPrefabPath()
        {
            return PrefabConstant.SpawnCubeGenAm;
        }

    }
    
    
    
}

/*
 * Cell manager whose cells use the prefab path mapped from the LandEnum set in its SpawnCube
 * field.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public class SpawnLandManager : BaseSpawnCubeManager
    {

        public LandEnum SpawnCube;

        public override string GetPrefabPath()
        {
            return LandEnumPrefabPath.Get(this.SpawnCube);
        }
        
        public bool onlyOne;
    }
}

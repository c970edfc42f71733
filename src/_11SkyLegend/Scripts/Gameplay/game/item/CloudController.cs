/*
 * Cloud root on the recursive recycle base; its CleanSelf is empty, so a cloud has nothing of its
 * own to clear.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;
using SkyUtil = _11SkyLegend.Scripts.Gameplay.game.util.GameUtil;
namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class CloudController : RecursiveRecycleGoRoot
    {
        public override void CleanSelf()
        {
            
        }

      
    }
}

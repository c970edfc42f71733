/*
 * Crystal root on the recursive recycle base; CleanSelf is empty, so nothing extra is cleared.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.item
{
    public class CrystalController : RecursiveRecycleGoRoot
    {
        public override void CleanSelf()
        {
            
        }
    }
}

using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    /// <summary>
    /// Recycles a pooled object together with nested recyclable children, so pooled children go
    /// back to the pool.
    /// </summary>
    public abstract class RecursiveRecycleGoRoot : MonoBehaviour, ICleanable
    {
        public abstract void CleanSelf();

        public void AsyncRecycleSelf()
        {
            AsyncUtil.Asyn(RootRecycleSelf);
        }

        public void RootRecycleSelf()
        {
            // Detaching first stops a recycling parent from carrying this object with it.
            transform.parent = null;
            CleanLevel(transform);
            CleanSelf();
            MonoSingletion<ObjectPool>.Instance.RecycleObj(transform.gameObject);
        }

        private void CleanLevel(Transform transform)
        {
            // Children that recycle themselves leave this transform, so a copy of the list is walked.
            foreach (Transform bg in transform.Cast<Transform>().ToList())
            {
                if (bg.GetComponent<RecursiveRecycleGoRoot>() != null)
                {
                    bg.GetComponent<RecursiveRecycleGoRoot>().RootRecycleSelf();
                }
                else if (bg.GetComponent<ICleanable>() != null)
                {
                    // Plain cleanables recurse so deeper roots are still found.
                    CleanLevel(bg);
                }
            }

            CleanAllCleanable(transform);
        }

        private void CleanAllCleanable(Transform transform)
        {
            ICleanable[] cleanables = transform.GetComponents<ICleanable>();
            foreach (var re in cleanables)
            {
                // Roots are skipped here because RootRecycleSelf already calls their CleanSelf.
                if (!(re is RecursiveRecycleGoRoot))
                {
                    re.CleanSelf();
                }
            }
        }
    }
}

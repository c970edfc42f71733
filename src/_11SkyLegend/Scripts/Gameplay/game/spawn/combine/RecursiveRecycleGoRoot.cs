/*
 * Base class for pooled objects that return to the ObjectPool as a whole tree. RootRecycleSelf
 * detaches the object and walks its children: nested roots recycle themselves, and other
 * ICleanable children are descended into. At each level it calls CleanSelf on ICleanable
 * components that are not roots. It then calls its own CleanSelf and hands the object back to the
 * pool.
 */
using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn.combine
{
    public abstract class RecursiveRecycleGoRoot : MonoBehaviour, ICleanable
    {
        public abstract void CleanSelf();

        public void AsyncRecycleSelf()
        {
            // Defers the whole recycle through AsyncUtil instead of doing it during the caller's
            // frame.
            AsyncUtil.Asyn(RootRecycleSelf);
        }

        public void RootRecycleSelf()
        {
            // Detaching takes this object out of its former parent's children before that parent's
            // walk goes on.
            transform.parent = null;
            CleanLevel(transform);
            CleanSelf();
            MonoSingletion<ObjectPool>.Instance.RecycleObj(transform.gameObject);
        }

        private void CleanLevel(Transform level)
        {
            // Children that recycle themselves leave this level, so a copy of the list is walked.
            foreach (Transform child in level.Cast<Transform>().ToList())
            {
                if (child.GetComponent<RecursiveRecycleGoRoot>() != null)
                {
                    child.GetComponent<RecursiveRecycleGoRoot>().RootRecycleSelf();
                }
                else if (child.GetComponent<ICleanable>() != null)
                {
                    // Children with neither component are not descended into or cleaned; they go
                    // to the pool along with this object.
                    CleanLevel(child);
                }
            }

            CleanAllCleanable(level);
        }

        private void CleanAllCleanable(Transform level)
        {
            ICleanable[] cleanables = level.GetComponents<ICleanable>();
            foreach (var cleanable in cleanables)
            {
                // Roots are skipped here because each one runs its own CleanSelf inside
                // RootRecycleSelf; this also skips the recycling root at the top level.
                if (!(cleanable is RecursiveRecycleGoRoot))
                {
                    cleanable.CleanSelf();
                }
            }
        }
    }
}

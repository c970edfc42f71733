using System.Linq;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

/// <inheritdoc />
public class ObjectHolder : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Recycles each direct child through its RecursiveRecycleGoRoot components. Children without
    /// one are left as they are.
    /// </summary>
    public void Clean()
    {
        // Recycled children leave this transform, so a copy of the list is walked.
        foreach (Transform child in transform.Cast<Transform>().ToList())
        {
            var components = child.GetComponents<RecursiveRecycleGoRoot>();
            if (components != null)
            {
                foreach (var recursiveRecycleGoRoot in components)
                {
                    recursiveRecycleGoRoot.RootRecycleSelf();
                }
            }

        }
    }
}

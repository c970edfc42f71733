using _11SkyLegend.Scripts.Gameplay.game.spawn.@base;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

/// <summary>
/// Recycles its RecursiveRecycleGoRoot once the object is more than 2000 units from the player.
/// </summary>
public class FarClean : MonoBehaviour, ICleanable
{
    private Coroutine DisCheckAndCleanTask;
    private int Far = 2000;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        DisCheckAndClean();
    }

    private void DisCheckAndClean()
    {
        // Compares x and y only, because Vector2 drops the z value.
        if (Vector2.Distance(transform.position, GameUtil.GetPlayer().transform.position) > Far)
        {
            RecursiveRecycleGoRoot recycle = transform.GetComponent<RecursiveRecycleGoRoot>();

            if (recycle != null)
            {
                recycle.RootRecycleSelf();
            }

        }
    }

    /// <summary>
    /// Only DisCheckAndCleanTask is stopped here, and nothing assigns it.
    /// </summary>
    public void CleanSelf()
    {
        if (DisCheckAndCleanTask != null)
        {
            AsyncUtil.StopCoroutine(DisCheckAndCleanTask);
        }
    }
}

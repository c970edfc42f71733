using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;
using UnityEngine;

/// <summary>
/// Guide point the player is steered toward. Its CleanSelf override does nothing.
/// </summary>
public class FlowPos : RecursiveRecycleGoRoot
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    } 

    public override void CleanSelf()
    {

    }
}

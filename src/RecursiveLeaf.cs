/*
 * A recyclable root type whose CleanSelf override has an empty body.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;

public class RecursiveLeaf : RecursiveRecycleGoRoot {

    public override void CleanSelf() {
    }
}

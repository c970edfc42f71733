/*
 * Gives BaseTxtUpdateShow the RecordManager's max_distance with a metre suffix, e.g. 120 becomes
 * "120 m".
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

/// <inheritdoc />
public class MaxDistanceShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        var record = MonoSingletion<RecordManager>.Instance.max_distance;
        return $"{record} m";
    }
}

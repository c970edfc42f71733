/*
 * Supplies the recorded total distance, followed by a metre unit, as the text for
 * BaseTxtUpdateShow.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.util;

public class TotalDistanceShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return RecordManager.Instance.total_distance + " m";
    }
}

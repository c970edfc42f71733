/*
 * Gives BaseTxtUpdateShow the RecordManager's highest_score as text, e.g. 350 becomes "350".
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

/// <inheritdoc />
public class HighestScoreShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        var record = MonoSingletion<RecordManager>.Instance.highest_score;
        return $"{record}";
    }
}

/*
 * Gives BaseTxtUpdateShow the RecordManager's injured count as text, e.g. 3 becomes "3".
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

/// <inheritdoc />
public class InjuredShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        var injured = MonoSingletion<RecordManager>.Instance.injured;
        return $"{injured}";
    }
}

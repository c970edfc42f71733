/*
 * Supplies BaseTxtUpdateShow with the RecordManager's enemy_destroy count as text, e.g. 12 becomes
 * "12".
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

/// <inheritdoc />
public class GhostDestroyShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        var enemy_destroy = MonoSingletion<RecordManager>.Instance.enemy_destroy;
        return $"{enemy_destroy}";
    }
}

using _11SkyLegend.Scripts.Gameplay.game.manager;
using UnityEngine;

/// <summary>
/// Shows the RecordManager singleton's dash_count as the displayed text.
/// </summary>
public class DashCountShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return MonoSingletion<RecordManager>.Instance.dash_count.ToString();
    }
}

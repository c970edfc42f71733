using brilerel;
using UnityEngine;

/// <summary>
/// Supplies the current run's collect count as the displayed text string.
/// </summary>
public class CrystalAbtainedShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return CurrentPlayRecordManager.instance.collect + "";
    }
}

/// <summary>
/// Supplies MultiRewardManager's current multiplier as display text.
/// </summary>
public class ShowRewardMulti : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return "" + MultiRewardManager.Instance.multi;
    }
}

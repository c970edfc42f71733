using System.Text;

public class ShowRewardMulti : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return "" + new StringBuilder().Append(MultiRewardManager.Instance.multi);
    }
}

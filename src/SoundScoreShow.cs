/*
 * Supplies the round's total score as text for the BaseTxtUpdateShow base to show.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

public class SoundScoreShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return RoundScoreManager.Instance.totalScore + "";
    }
}

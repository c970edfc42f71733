/*
 * Supplies the round manager's total score as display text.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

public class ScoreShow : BaseTxtUpdateShow {

    protected override string GetStr() {
        return "" + MonoSingletion<RoundScoreManager>.Instance.totalScore ;
    }
}

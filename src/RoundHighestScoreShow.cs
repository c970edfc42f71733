/*
 * Supplies the round manager's highest single score as display text.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager;

public class RoundHighestScoreShow : BaseTxtUpdateShow {

    protected override string GetStr() {
        return "" + MonoSingletion<RoundScoreManager>.Instance.highest_single_score;
    }
}

/*
 * Scores one round with a combo multiplier. GainScore multiplies each value by scoreMulti and adds
 * it to totalScore, tracking the largest single award. It then reports the award to the heat-score
 * UI and gives a hundredth of it to the player's energy. The multiplier grows when an event type
 * differs from both of the previous two. Update resets it to 1 once scoreHeatTime seconds pass
 * without scoring.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.util;
using Endless_Missiles.Scripts.Gameplay.ui.joystick;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public class RoundScoreManager : MonoSingletion<RoundScoreManager>
    {
        public int scoreHeatTime = 3;

        public int scoreMulti = 1;

        public float  lastTimeScore;

        public int totalScore;

        public int highest_single_score;


        /// <summary>
        /// CoolDown leaves this history intact, so the last two types still count after the
        /// multiplier resets.
        /// </summary>
        public List<ScoreEventType> Last2EventList = new List<ScoreEventType>();


        public void init()
        {
            totalScore = 0;
            highest_single_score = 0;
            CoolDown();
        }

        public void CoolDown()
        {
            scoreMulti = 1;
            lastTimeScore = 0;
        }


        private void Update()
        {
            if (ScoreCooled())
            {
                CoolDown();
            }
        }

        private bool ScoreCooled()
        {
            return UnityEngine.Time.time - lastTimeScore > scoreHeatTime;
        }

        public void GainScore(int scoreValue, ScoreEventType type)
        {
            // Zero or negative values do nothing, so they neither bump the multiplier nor refresh
            // the heat timer.
            if (scoreValue < 1)
            {
                return;
            }

            MultiProcess(type);

            lastTimeScore = UnityEngine.Time.time;

            int scoreValueTmp = scoreMulti * scoreValue;
            if (scoreValueTmp > highest_single_score)
            {
                highest_single_score = scoreValueTmp;
            }

            totalScore += scoreValueTmp;

            // The UI receives the base value and the multiplier separately rather than the
            // product.
            HeatScoreUIManager.Instance.AddScore(scoreValue, scoreMulti);

            // Worked example: an award of 20 adds 0.2 energy.
            GameUtil.GetPlayer().GetComponent<EnegyController>().addDot(scoreValueTmp * 0.01f);
        }


        private void MultiProcess(ScoreEventType type)
        {
            // Worked example: with history [pop, dash], a close event raises the multiplier, while
            // another dash does not. Fewer than two recorded events never raise it.
            if (Last2EventList.Count >= 2 && !Last2EventList.Contains(type))
            {
                scoreMulti++;
            }

            Last2EventList.Insert(0, type);
            if (Last2EventList.Count > 2)
            {
                Last2EventList.RemoveRange(2, Last2EventList.Count - 2);
            }
        }

        public void ClearMulti()
        {
            CoolDown();
        }
    }
}

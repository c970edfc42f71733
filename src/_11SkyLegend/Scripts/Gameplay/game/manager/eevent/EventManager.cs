/*
 * Dispatches game events by their EventType. Outside play, record events are ignored. During play,
 * they update counters through RecordEventHandler and go to the task system as a mission event of
 * amount 1. Score events become points through RoundScoreManager, and other events are dropped.
 * RecordEventHandler maps record types to RecordManager counters, the current-play record or
 * coins.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.store;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager.eevent
{
    public class EventManager : MonoSingletion<EventManager>
    {
        public void SendEvent(IEvent eevent)
        {
            switch (eevent.GetType())
            {
                case EventType.RecordEvent:
                    // This check covers counters and tasks alike, so neither changes outside play.
                    if (!GameManager.Instance.IsPlaying())
                    {
                        return;
                    }
                    HandleRecordEvent(eevent);
                    HandleTaskEvent(eevent);
                    break;
                case EventType.other:
                    HandleOtherEvent(eevent);
                    break;
                case EventType.ScoreEvent:
                    HandleScoreEvent(eevent);
                    break;
                default:
                    Debug.Log("Type Wrong");
                    break;
            }
        }

        private void HandleScoreEvent(IEvent eevent)
        {
            // Zen mode never scores.
            if (GameManager.Instance.IsZen())
            {
                return;
            }

            ScoreEventType scoreEventType = ((ScoreEvent) eevent).getScoreEventType();
            Vector3 pos = ((ScoreEvent) eevent).GetPos();
            //是否在范围内
            if (Vector3.Distance(GameUtil.GetPlayerPos(), pos) > ScoreEvent.validate_radius)
            {
                return;
            }

            // Events farther than validate_radius from the player score nothing. With a radius of
            // 50, an event 60 units away is dropped.
            if (scoreEventType.Equals(ScoreEventType.not_validate))
            {
                return;
            }

            // Unlisted types fall to 0, which GainScore ignores.
            int scoreToAdd = 0;

            switch (scoreEventType)
            {
                case ScoreEventType.close:
                    scoreToAdd = 1;
                    break;

                case ScoreEventType.skill_dash:
                    scoreToAdd = 2;
                    break;

                case ScoreEventType.skill_pop:
                    scoreToAdd = 2;
                    break;

                case ScoreEventType.near_destory:
                    scoreToAdd = 5;
                    break;

                case ScoreEventType.pop_destroy:
                    scoreToAdd = 10;
                    break;

                case ScoreEventType.wave_trigger:
                    scoreToAdd = 1;
                    break;

                default:
                    scoreToAdd = 0;
                    break;
            }

            RoundScoreManager.Instance.GainScore(scoreToAdd, scoreEventType);
        }

        private void HandleTaskEvent(IEvent eevent)
        {
            RecordEventType recordEventType = ((RecordEvent) eevent).getRecordEventType();
            // The mission event always carries 1, whatever the record's degree.
            brilerel.TaskManager.Instance.ReceiveEvent(new brilerel.MissonEvent(recordEventType, 1));
        }

        private void HandleOtherEvent(IEvent eevent)
        {
        }


        private void HandleRecordEvent(IEvent eevent)
        {
            RecordEventHandler.instance.HandleRecordEvent((RecordEvent) eevent);
        }
    }

    public class RecordEventHandler
    {
        /// <summary>
        /// A single shared handler used by EventManager.
        /// </summary>
        public static RecordEventHandler instance = new RecordEventHandler();

        public void HandleRecordEvent(RecordEvent eevent)
        {
            switch (eevent.getRecordEventType())
            {
                case RecordEventType.enemy_destroy:
                    RecordManager.Instance.EnemyDestroy();
                    brilerel.CurrentPlayRecordManager.instance.UpdateGhostDestroyed();
                    break;

                case RecordEventType.boost_get:
                    RecordManager.Instance.BoostGet();
                    break;

                case RecordEventType.injured:
                    RecordManager.Instance.Injure();
                    break;

                case RecordEventType.dash_used:
                    RecordManager.Instance.DashCount();
                    break;

                case RecordEventType.pop_used:
                    // Updated inline, then persisted like the RecordManager counter methods do.
                    RecordManager.Instance.pop_count++;
                    StoreManager.instance.StoreAllData();
                    break;

                case RecordEventType.collect:
                    brilerel.CurrentPlayRecordManager.instance.UpdateCollect();
                    // The degree becomes the coin amount; events built without one add 0.
                    DranoVel.CoinManager.Instance.AddCoins(eevent.GetDegree());
                    break;
                
                // Accepted with no effect, unlike the default case, which logs.
                case RecordEventType.enemy_vanish:
                    break;

                default:
                    Debug.Log("Not support" + eevent.getRecordEventType());
                    break;
            }
        }
    }
}

/*
 * Carries a score event type and the world position where it happened. EventManager scores it only
 * if the player is within validate_radius, 50 units, of that position. GetType reports
 * EventType.ScoreEvent for dispatch, and ToString gives a readable label.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager.eevent
{
    public class ScoreEvent : IEvent
    {
        private ScoreEventType _scoreEventType;

        private Vector3 pos;

        public const int validate_radius = 50;
        public  ScoreEvent(ScoreEventType _scoreEventType, Vector3 pos)
        {
            this._scoreEventType = _scoreEventType;

            this.pos = pos;
        }

        public EventType GetType()
        {
            return EventType.ScoreEvent;
        }

        public ScoreEventType getScoreEventType()
        {
            return _scoreEventType;
        }

        public Vector3 GetPos()
        {
            return pos;
        }

        public override string ToString()
        {
            return "ScoreEvent--" + _scoreEventType;
        }
    }
}

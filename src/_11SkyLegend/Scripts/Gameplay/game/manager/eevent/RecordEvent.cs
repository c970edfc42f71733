/*
 * Carries a record event's type and an optional integer degree. The one-argument constructor
 * leaves degree at 0. GetType here is the IEvent method that reports EventType.RecordEvent for
 * dispatch; it hides the reflection method on RecordEvent references.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.manager.eevent
{
    public class RecordEvent : IEvent
    {
        private RecordEventType _recordEventType;

        private int degree;

        public RecordEvent(RecordEventType recordEventType)
        {
            _recordEventType = recordEventType;
        }

        public RecordEvent(RecordEventType recordEventType, int degree)
        {
            _recordEventType = recordEventType;
            this.degree = degree;
        }

        public int GetDegree()
        {
            return degree;
        }

        public EventType GetType()
        {
            return EventType.RecordEvent;
        }

        public RecordEventType getRecordEventType()
        {
            return _recordEventType;
        }
    }
}

/*
 * Pairs a RecordEventType with a degree and gets the type's description from EventTypeDesc.
 */
using _11SkyLegend.Scripts.Gameplay.game.manager.eevent;

namespace brilerel {
    public class MissonEvent {
        public RecordEventType RecordEventType;
        public int degree = 1;

        public MissonEvent(RecordEventType RecordEventType, int degree) {
            this.RecordEventType = RecordEventType;
            this.degree = degree;
        }

        /// <summary>
        /// Two instances are equal when they have the same runtime type, event type and degree.
        /// Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }

            MissonEvent g = (MissonEvent) obj;
                return (g.RecordEventType == RecordEventType) && (g.degree == degree);
          
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public string GetDesc() {
            return EventTypeDesc.Get(RecordEventType);
        }
    }
}

// Stand-in for Unity's EventSystem: only keeps track of the current one; the host delivers input.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static List<EventSystem> m_EventSystems = new List<EventSystem>();

        public static EventSystem current
        {
            get
            {
                m_EventSystems.RemoveAll(e => e == null);
                return m_EventSystems.Count > 0 ? m_EventSystems[0] : null;
            }
            set
            {
                m_EventSystems.RemoveAll(e => e == null);
                int index = m_EventSystems.IndexOf(value);
                // A value not in the list is ignored silently here, while Unity's setter logs an
                // error for an unknown EventSystem.
                if (index > 0)
                {
                    m_EventSystems.RemoveAt(index);
                    m_EventSystems.Insert(0, value);
                }
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            m_EventSystems.Add(this);
        }

        protected override void OnDisable()
        {
            m_EventSystems.Remove(this);
            base.OnDisable();
        }
    }
}

// Stand-in for Unity's ToggleGroup: at most one of its toggles is on.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        private bool m_AllowSwitchOff;
        private List<Toggle> m_Toggles = new List<Toggle>();

        /// <summary>
        /// Always false here, with no setter; Unity's ToggleGroup lets allowSwitchOff be set.
        /// </summary>
        public bool allowSwitchOff
        {
            get { return m_AllowSwitchOff; }
        }

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_Toggles.Contains(toggle))
            {
                m_Toggles.Add(toggle);
            }
        }

        public void UnregisterToggle(Toggle toggle)
        {
            m_Toggles.Remove(toggle);
        }

        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle other in m_Toggles.ToArray())
            {
                if (other == toggle)
                {
                    continue;
                }
                other.isOn = false;
            }
        }

        public bool AnyTogglesOn()
        {
            return m_Toggles.Exists(t => t.isOn);
        }
    }
}

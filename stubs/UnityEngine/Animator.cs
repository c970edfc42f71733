// Stand-in for Unity's Animator: holds the parameters the scripts set; animates nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        private Dictionary<string, int> m_Ints = new Dictionary<string, int>();

        public void SetBool(string name, bool value)
        {
            var bools = new Dictionary<string, bool>(m_Bools);
            bools[name] = value;
            m_Bools = bools;
        }

        /// <summary>
        /// Unknown names give false silently here, while Unity also logs a missing-parameter
        /// warning.
        /// </summary>
        public bool GetBool(string name)
        {
            bool value;
            return m_Bools.TryGetValue(name, out value) && value;
        }

        public void SetInteger(string name, int value)
        {
            var ints = new Dictionary<string, int>(m_Ints);
            ints[name] = value;
            m_Ints = ints;
        }
    }
}

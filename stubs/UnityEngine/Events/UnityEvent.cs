// Stand-in for Unity's UnityEvent family: listeners added in code, called in order by Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase
    {
        /// <summary>
        /// Only listeners added in code are kept and called here, while Unity's Invoke also calls
        /// the persistent listeners set in the Inspector.
        /// </summary>
        private List<Delegate> m_Calls = new List<Delegate>();

        protected void AddCall(Delegate call)
        {
            if (call != null)
            {
                m_Calls.Add(call);
            }
        }

        protected Delegate[] PrepareInvoke()
        {
            return m_Calls.ToArray();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            AddCall(call);
        }

        public void Invoke()
        {
            foreach (Delegate call in PrepareInvoke())
            {
                ((UnityAction)call)();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            AddCall(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate call in PrepareInvoke())
            {
                ((UnityAction<T0>)call)(arg0);
            }
        }
    }
}

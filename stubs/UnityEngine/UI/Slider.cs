// Stand-in for Unity's UI Slider: a value kept within [0, maxValue] that raises onValueChanged when it changes.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        /// <summary>
        /// The minimum stays 0 in this stub, which has no minValue setter; Unity's Slider lets
        /// minValue be set.
        /// </summary>
        private float m_MinValue = 0f;
        private float m_MaxValue = 1f;
        private float m_Value = 0f;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                if (m_MaxValue != value)
                {
                    m_MaxValue = value;
                    Set(m_Value, true);
                }
            }
        }

        public virtual float value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }

        public float normalizedValue
        {
            get
            {
                if (Math.Abs(m_MaxValue - m_MinValue) < 1e-6f)
                {
                    return 0f;
                }
                float t = (value - m_MinValue) / (m_MaxValue - m_MinValue);
                return t < 0f ? 0f : (t > 1f ? 1f : t);
            }
            set
            {
                float t = value < 0f ? 0f : (value > 1f ? 1f : value);
                this.value = m_MinValue + (m_MaxValue - m_MinValue) * t;
            }
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float newValue = ClampValue(input);
            if (m_Value == newValue)
            {
                return;
            }
            // Nothing is redrawn here, unlike Unity's Slider, which updates its fill and handle on
            // each change.
            m_Value = newValue;
            if (sendCallback)
            {
                m_OnValueChanged.Invoke(newValue);
            }
        }

        private float ClampValue(float input)
        {
            float low = Math.Min(m_MinValue, m_MaxValue);
            float high = Math.Max(m_MinValue, m_MaxValue);
            return input < low ? low : (input > high ? high : input);
        }
    }
}

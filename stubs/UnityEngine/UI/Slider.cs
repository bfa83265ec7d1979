// Unity stand-in: a slider. Its value stays within [minValue, maxValue]; a change invokes
// onValueChanged.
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

        [SerializeField] RectTransform m_FillRect;
        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] protected float m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

        public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public float minValue
        {
            get { return m_MinValue; }
            set
            {
                m_MinValue = value;
                Set(m_Value, true);
            }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                m_MaxValue = value;
                Set(m_Value, true);
            }
        }


        public virtual float value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }


        void Set(float input, bool sendCallback)
        {
            float newValue = m_MinValue <= m_MaxValue ? Mathf.Clamp(input, m_MinValue, m_MaxValue) : Mathf.Clamp(input, m_MaxValue, m_MinValue);
            if (m_Value == newValue) return;
            m_Value = newValue;
            // Unlike Unity, the fill rect is not resized to show the new value, and there is no
            // whole-number rounding.
            if (sendCallback) m_OnValueChanged.Invoke(newValue);
        }
    }
}

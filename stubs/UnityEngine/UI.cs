// Stand-in for the Unity engine: the UI widgets the scripts use, UnityEvent / UnityAction, EventSystem.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    // The scene's (persistent) listeners, set by the host (UnityHost.Host.AddPersistentListener), are called first
    // and stay through RemoveAllListeners.
    public abstract class UnityEventBase
    {
        readonly List<Action> m_PersistentCalls = new List<Action>();

        internal void AddPersistentListener(Action call)
        {
            m_PersistentCalls.Add(call);
        }

        protected void InvokePersistent()
        {
            foreach (var call in m_PersistentCalls.ToArray())
            {
                call();
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        /// <summary>
        /// There is no RemoveListener here, unlike Unity's UnityEvent, so one run-time listener can
        /// only be dropped through RemoveAllListeners.
        /// </summary>
        public void AddListener(UnityAction call)
        {
            m_Listeners.Add(call);
        }

        // Only the listeners added at run time.
        public void RemoveAllListeners()
        {
            m_Listeners.Clear();
        }

        public void Invoke()
        {
            InvokePersistent();
            foreach (var call in m_Listeners.ToArray())
            {
                call();
            }
        }
    }

    // A widget's value event; the scene's listeners take no argument.
    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        /// <summary>
        /// The argument is ignored and only the scene's persistent listeners run; unlike Unity's
        /// UnityEvent&lt;T0&gt;, this stub has no AddListener, so scripts cannot subscribe to a
        /// widget's value at run time.
        /// </summary>
        public void Invoke(T0 arg0)
        {
            InvokePersistent();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        static EventSystem s_Current;

        // Never null here; the pointer is never over a UI element.
        public static EventSystem current
        {
            get
            {
                if (s_Current == null)
                {
                    s_Current = new EventSystem();
                }
                return s_Current;
            }
        }

        public bool IsPointerOverGameObject()
        {
            return false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.black;
    }

    public class Slider : MonoBehaviour
    {
        float m_MinValue;
        float m_MaxValue = 1f;
        float m_Value;

        public float minValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; this.value = m_Value; }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; this.value = m_Value; }
        }

        // Kept within minValue..maxValue; onValueChanged when it changes.
        public float value
        {
            get { return m_Value; }
            set
            {
                var v = Math.Max(m_MinValue, Math.Min(m_MaxValue, value));
                if (v != m_Value)
                {
                    m_Value = v;
                    onValueChanged.Invoke(v);
                }
            }
        }

        public Events.UnityEvent<float> onValueChanged { get; } = new Events.UnityEvent<float>();
    }

    public class Toggle : MonoBehaviour
    {
        bool m_IsOn;

        // onValueChanged when it changes.
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (value != m_IsOn)
                {
                    m_IsOn = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public Events.UnityEvent<bool> onValueChanged { get; } = new Events.UnityEvent<bool>();
    }

    public class Button : MonoBehaviour
    {
        [Serializable]
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Dropdown : MonoBehaviour
    {
        [Serializable]
        public class OptionData
        {
            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        List<OptionData> m_Options = new List<OptionData>();
        int m_Value;

        public List<OptionData> options
        {
            get { return m_Options; }
            set { m_Options = value ?? new List<OptionData>(); }
        }

        // Kept within 0..options.Count - 1 (unchanged while there is no option), as Unity's Dropdown;
        // onValueChanged when it changes.
        public int value
        {
            get { return m_Value; }
            set
            {
                if (m_Options.Count == 0)
                {
                    return;
                }
                var v = Math.Max(0, Math.Min(m_Options.Count - 1, value));
                if (v != m_Value)
                {
                    m_Value = v;
                    onValueChanged.Invoke(v);
                }
            }
        }

        public Events.UnityEvent<int> onValueChanged { get; } = new Events.UnityEvent<int>();

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
        }

        public void AddOptions(List<string> options)
        {
            foreach (var o in options)
            {
                m_Options.Add(new OptionData(o));
            }
        }
    }
}

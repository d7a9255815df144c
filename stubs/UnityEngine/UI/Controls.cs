// Stand-in for the Unity engine: the UI controls that src/ names (Button, Toggle, Slider, InputField).
// Setting a value raises the control's event, as a user's change would.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Button : UIBehaviour { }

    public class Toggle : UIBehaviour
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        private bool m_IsOn;
        public bool isOn
        {
            get { return m_IsOn; }
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : UIBehaviour
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        private float m_Value;
        public float value
        {
            get { return m_Value; }
            set { if (m_Value == value) return; m_Value = value; onValueChanged.Invoke(value); }
        }
    }

    public class InputField : UIBehaviour
    {
        public class SubmitEvent : UnityEvent<string> { }
        public SubmitEvent onEndEdit = new SubmitEvent();
        public string text = "";
    }
}

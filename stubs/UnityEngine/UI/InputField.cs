// Stand-in for Unity's UnityEngine.UI.InputField (engine not available here).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds the typed text: setting a new text fires onValueChanged; ending the edit (the host's type command
    /// does, through DeactivateInputField) fires onEndEdit.
    /// </summary>
    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        protected string m_Text = string.Empty;

        [SerializeField]
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();

        [SerializeField]
        private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                string newText = value ?? string.Empty;
                if (m_Text == newText)
                {
                    return;
                }
                m_Text = newText;
                onValueChanged.Invoke(m_Text);
            }
        }

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged ?? (m_OnValueChanged = new OnChangeEvent()); }
            set { m_OnValueChanged = value; }
        }

        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit ?? (m_OnEndEdit = new SubmitEvent()); }
            set { m_OnEndEdit = value; }
        }

        /// <summary>Ends the edit: fires onEndEdit with the text.</summary>
        public void DeactivateInputField()
        {
            onEndEdit.Invoke(m_Text);
        }
    }
}

// Stand-in for Unity's engine: the members that the game's scripts and the start call.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        private bool On;

        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        /// <summary>
        /// Setting a changed value raises onValueChanged.
        /// </summary>
        public bool isOn
        {
            get { return On; }
            set
            {
                if (On == value) return;
                On = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

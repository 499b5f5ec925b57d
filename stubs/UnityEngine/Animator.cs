// Stand-in for Unity's engine: no animation runs; GetBool tells that a trigger was set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly HashSet<string> Triggers = new HashSet<string>();

        /// <summary>
        /// Turning the animator off resets its parameters, as Unity does.
        /// </summary>
        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                base.enabled = value;
                if (!value) Triggers.Clear();
            }
        }

        public void SetTrigger(string name)
        {
            Triggers.Add(name);
        }

        public bool GetBool(string name)
        {
            return Triggers.Contains(name);
        }
    }
}

// Unity engine stand-in: an event with listeners, as a UI Button's onClick.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        internal readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

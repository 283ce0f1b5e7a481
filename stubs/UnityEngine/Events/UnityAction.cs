// Unity engine stand-in: a listener of a UnityEvent.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

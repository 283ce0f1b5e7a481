// Unity engine stand-in: what a pointer handler is told: where the pointer is, in screen units.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public int pointerId;
        public Vector2 position;
        internal GameObject pointerEnter;
        internal GameObject pointerPress;
        internal GameObject pointerDrag;
        internal bool dragging;
        internal bool eligibleForClick;
    }
}

// Unity engine stand-in: a pointer event interface; EngineHost delivers it as Unity's EventSystem does.
namespace UnityEngine.EventSystems
{
    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}

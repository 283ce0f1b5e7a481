// Unity engine stand-in: a pointer event interface; EngineHost delivers it as Unity's EventSystem does.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}

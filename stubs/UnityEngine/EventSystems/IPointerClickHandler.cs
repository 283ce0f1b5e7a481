// Unity engine stand-in: a pointer event interface; EngineHost delivers it as Unity's EventSystem does.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

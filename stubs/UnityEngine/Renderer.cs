// Unity engine stand-in: something drawn; nothing is drawn here, its state is only kept.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material instance;

        public bool enabled = true;

        // As in Unity, reading material gives this renderer its own copy.
        public Material material
        {
            get { return instance ?? (instance = new Material()); }
        }
    }
}

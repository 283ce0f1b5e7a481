// Unity engine stand-in: a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                // Disabling calls no OnDisable here, unlike Unity.
                isEnabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (value && mb != null && mb.awoken && go.inScene && go.activeInHierarchy) EngineHost.Call(mb, "OnEnable");
            }
        }

        public bool isActiveAndEnabled
        {
            get { return !destroyed && isEnabled && go.activeInHierarchy; }
        }
    }
}

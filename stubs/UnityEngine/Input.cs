// Unity engine stand-in: the accelerometer and the mouse (a touch acts as the mouse), set by
// EngineHost for the player's hands.
namespace UnityEngine
{
    public static class Input
    {
        internal static int downFrame = -1;
        internal static int upFrame = -1;

        public static Vector3 acceleration { get; internal set; }
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && downFrame == EngineHost.frameCount;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && upFrame == EngineHost.frameCount;
        }
    }
}

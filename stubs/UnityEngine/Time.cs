// Unity engine stand-in: the frame clock, advanced by EngineHost.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }
}

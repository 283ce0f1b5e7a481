// Unity engine stand-in: assets by path, as the host hands them in (EngineHost.AddResource).
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            Object asset;
            return EngineHost.resources.TryGetValue(path, out asset) ? asset : null;
        }
    }
}

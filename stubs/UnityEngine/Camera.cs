// Unity engine stand-in: the main camera is orthographic and maps the screen to the world one to one.
namespace UnityEngine
{
    public sealed class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}

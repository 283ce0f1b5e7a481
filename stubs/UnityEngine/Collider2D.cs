// Unity engine stand-in: what a pointer hits; while it is disabled, taps and drags pass the object by.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}

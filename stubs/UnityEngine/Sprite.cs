// Unity engine stand-in: an image asset; here only its identity and name count.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}

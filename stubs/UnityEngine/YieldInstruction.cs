// Unity engine stand-in: the base of what a coroutine yields.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}

// Unity engine stand-in: a running coroutine, stepped by EngineHost after each frame's Update.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }
}

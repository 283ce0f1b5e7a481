// Unity engine stand-in: the base of every script. Its messages (Awake, OnEnable, Start, Update,
// FixedUpdate) are called by name by the frame loop of EngineHost, as Unity does.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            EngineHost.invokes.Add(new EngineHost.PendingInvoke { target = this, method = methodName, due = Time.time + time });
        }

        public void CancelInvoke()
        {
            EngineHost.invokes.RemoveAll(i => i.target == this);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)EngineHost.Find(GetType(), methodName).Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            EngineHost.coroutines.Add(c);
            EngineHost.Step(c);
            return c;
        }
    }
}

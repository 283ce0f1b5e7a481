// Unity engine stand-in: plays an animation state by name. Nothing animates here: the host calls
// the animation events where a clip would reach them.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void PlayInFixedTime(string stateName)
        {
            state = stateName;
        }

        public void PlayInFixedTime(string stateName, int layer)
        {
            state = stateName;
        }
    }
}

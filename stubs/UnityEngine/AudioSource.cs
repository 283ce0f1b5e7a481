// Unity engine stand-in: plays a clip; there is no sound here, so playing prints the clip's name.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip audioClip)
        {
            if (audioClip != null) Debug.Log("Sound: " + audioClip.name);
        }
    }
}

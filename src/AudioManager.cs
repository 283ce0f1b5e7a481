using UnityEngine;

/// <summary>
/// Plays the game's sounds by name, once each, on its AudioSource, unless sound is muted.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioManager : MonoBehaviour
{
    public AudioClip[] sounds;
    public bool muted = false;

    public static AudioManager Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void PlaySound(string name)
    {
        if (muted)
        {
            return;
        }
        foreach (AudioClip sound in sounds)
        {
            if (sound.name == name)
            {
                GetComponent<AudioSource>().PlayOneShot(sound);
                return;
            }
        }
    }
}

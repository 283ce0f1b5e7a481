using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// A note key; clicks are ignored while the music box is playing its sequence.
/// </summary>
public class Level057Note : MonoBehaviour, IPointerClickHandler
{
    public AudioClip clip;
    public float pitch;
    public Level057MusicBox musicBox;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!musicBox.IsPlay)
        {
            PlayClipAt();
        }
    }

    public AudioSource PlayClipAt()
    {
        // Each note gets its own temporary AudioSource, so notes can overlap and carry their own
        // pitch.
        GameObject tempGO = new GameObject("Sound");
        tempGO.transform.position = transform.position;
        AudioSource aSource = tempGO.AddComponent<AudioSource>();
        aSource.clip = clip;
        aSource.pitch = pitch;
        aSource.Play();
        // The lifetime is the clip length adjusted for pitch, so a slowed note plays to its end.
        Destroy(tempGO, clip.length / pitch);
        return aSource;
    }
}

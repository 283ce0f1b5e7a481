/*
 * A target the ball can break; HitTarget acts only once, marking it crashed, fading it out and
 * playing its sound.
 */
using DG.Tweening;
using UnityEngine;

public class Level040Target : MonoBehaviour
{
    public bool IsCrash { get; private set; }

    public void HitTarget()
    {
        if (!IsCrash)
        {
            IsCrash = true;
            GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
            GetComponent<AudioSource>().Play();
        }
    }
}

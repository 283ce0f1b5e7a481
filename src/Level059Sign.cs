/*
 * A sign that flashes on Start and whenever ShowSign is called: it plays the frog sound, fades in
 * over 0.5 s and starts fading out 2 s later.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level059Sign : MonoBehaviour {

	private void Start ()
    {
        ShowSign();
	}

    public void ShowSign()
    {
        AudioManager.Instance.PlaySound("Frog");
        GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
        // A separate delayed tween, so both fades are queued at once rather than chained.
        GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(2);
    }
}

/*
 * Reveals a key when the player swipes upward on this object. The press records the start point,
 * and the release compares it with the end point.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level008Head : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public Vector2 beginPos;

    public Vector2 endPos;

    public SpriteRenderer key;

    public SpriteRenderer head;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerUp(PointerEventData eventData) 
	{
        endPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Needs an upward movement of more than one world unit. For example, a press at y -0.5 and
        // a release at y 0.7 give 1.2, which reveals the key.
        if ((endPos.y - beginPos.y) > 1) 
		{
            GetComponent<Collider2D>().enabled = false;
            key.DOFade(1f, 0.5f).OnComplete(() => {
                key.GetComponent<Collider2D>().enabled = true;
            });
            head.DOFade(1f, 0.5f);

			enabled = false;
        }
    }

    public void OnPointerDown(PointerEventData eventData) {
		beginPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
       AudioManager.Instance.PlaySound("Tap");
    }

}

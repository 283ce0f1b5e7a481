/*
 * Clicking this object fades the assigned mouse sprite to transparent over half a second.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level010Key : MonoBehaviour, IPointerClickHandler {
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public SpriteRenderer mouse;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData) 
	{
        mouse.DOFade(0, 0.5f);
    }
}

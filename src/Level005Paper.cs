/*
 * On click, plays a paper sound, slides this object down to local y -0.58 over two seconds and
 * then disables this component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level005Paper : MonoBehaviour, IPointerClickHandler 
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("DragPaper");
        transform.DOLocalMoveY(-0.58f, 2f);
        enabled = false;
    }
}

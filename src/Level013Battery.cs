/*
 * When the pointer is released over this sprite, its colour tweens to white over 0.5 s and the
 * component sets enabled to false.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;


public class Level013Battery : MonoBehaviour, IPointerUpHandler
{
    public void OnPointerUp(PointerEventData eventData)
    {
		GetComponent<SpriteRenderer>().DOColor(Color.white,0.5f);
		enabled = false;
	}

}

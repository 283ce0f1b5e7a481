/*
 * Pressing this hold button lights it and sets isUsed; releasing it dims it and clears isUsed. The
 * controller reads isUsed only when a check fires, so a button counts only while it is held at
 * that moment.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level064Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Level064BtnController btnController;

    public bool isUsed;

    public void OnPointerDown(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        GetComponent<SpriteRenderer>().DOFade(1, 0.2f);
        isUsed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        GetComponent<SpriteRenderer>().DOFade(0, 0.2f);
        isUsed = false;
    }
}

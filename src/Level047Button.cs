/*
 * A click lights the button sprite, raises the door to local y 3.9 and completes the level after
 * the one-second slide. Disabling the component stops later clicks from reaching it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level047Button : MonoBehaviour, IPointerClickHandler
{
    public Transform door;
    public LocationController controller;
    public Sprite activeBtn;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        GetComponent<SpriteRenderer>().sprite = activeBtn;
        AudioManager.Instance.PlaySound("OpeningShutters");
        door.DOLocalMoveY(3.9f, 1.0f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
        enabled = false;
    }
}

/*
 * HideField slides field to local y 7.3. When the player clicks (false), it then re-enables the
 * door button. When called with true, it waits 1 s, raises the door after the slide and completes
 * the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level036HideBtn : MonoBehaviour, IPointerClickHandler {

    public Transform field;
    public Transform door;
    public Collider2D doorBtn;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        HideField(false);
    }

    public void HideField(bool isComplete)
    {
        // Both branches disable this collider, so the hide button takes no more clicks until
        // something enables it again.
        GetComponent<Collider2D>().enabled = false;
        if (!isComplete)
        {
            field.DOLocalMoveY(7.3f, 1.0f).OnComplete(() => {
                doorBtn.enabled = true;
            });
        }
        else
        {
            field.DOLocalMoveY(7.3f, 1.0f).SetDelay(1.0f).OnComplete(() => {
                AudioManager.Instance.PlaySound("OpeningShutters");
                door.DOLocalMoveY(4.0f, 1.0f).OnComplete(() => {
                    controller.CompleteLevel();
                });
            });
        }
    }
}

/*
 * A click disables this collider, beeps and slides field to local y 1.2 over 1 s. The hide
 * button's collider is enabled only when the slide ends, so the two controls can't be used at the
 * same moment.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level036Door : MonoBehaviour, IPointerClickHandler {

    public Transform field;

    public Collider2D hideBtn;

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Beep");
        field.DOLocalMoveY(1.2f, 1.0f).OnComplete(() => {
            hideBtn.enabled = true;
        });
    }
}

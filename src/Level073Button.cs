/*
 * Pressing the button lifts the cap and makes battary clickable once the cap is open. It also
 * switches off the tilt control and rotates that object back to level, so tilting no longer moves
 * it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level073Button : MonoBehaviour, IPointerClickHandler
{
    public Transform cap;
    public Collider2D battary;
    public Level073TillPhone tillController;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Beep");

        cap.DOLocalMoveY(.55f, .5f).OnComplete(delegate
        {
            battary.enabled = true;
        });
        GetComponent<Collider2D>().enabled = false;
        tillController.enabled = false;
        tillController.transform.DORotate(Vector3.zero, 0.5f);
        enabled = false;
    }
}

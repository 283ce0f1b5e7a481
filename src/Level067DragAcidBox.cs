/*
 * Lets the acid box follow the pointer while dragged and, on release, sends it back to its resting
 * local position. If it was dropped above local y 1.5, the box sprite fades out and the opened box
 * fades in with its collider enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level067DragAcidBox : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public SpriteRenderer openedAcidBox;

    public void OnDrag(PointerEventData eventData)
    {
        var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(mousePos.x, mousePos.y, -0.1f);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The height is read before the return tween starts, so the check uses the drop point and
        // not the resting point.
        float height = transform.localPosition.y;
        transform.DOLocalMove(new Vector3(1.2f, -0.7f, -0.01f), 0.5f).OnComplete(delegate
        {
            AudioManager.Instance.PlaySound("Blow");
            if (height > 1.5f)
            {
                openedAcidBox.DOFade(1, 0.3f);
                GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
                openedAcidBox.GetComponent<Collider2D>().enabled = true;
                enabled = false;
            }
        });
    }
}

/*
 * Rotates the disc while it is dragged so that its local up axis points at the pointer. On release
 * it drops the disc: the disc slides to local y -0.4 and fades out, the dropedDisc sprite fades
 * in, and the collider and this component are switched off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level053Disc : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    private float angle = 0.0f;
    private Vector3 mousePosition;

    public SpriteRenderer dropedDisc;

    public void OnDrag (PointerEventData eventData)
    {
        mousePosition = Input.mousePosition;
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
        // Vector2.Angle gives 0–180 degrees, the above/below test picks the sign, and the -90
        // turns the local up axis toward the pointer.
        angle = Vector2.Angle (Vector2.right, mousePosition - transform.position);
        
        transform.eulerAngles = new Vector3
        (
            0,
            0,
            transform.position.y < mousePosition.y ? angle - 90 : -angle - 90
        );
    }

    public void OnEndDrag (PointerEventData eventData)
    {
        transform.DOLocalMoveY(-0.4f, 0.6f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound ("Blow");
        }); 

        // The 0.2 s and 0.3 s delays overlap both fades with the 0.6 s fall, so the two sprites
        // swap while the disc is still moving.
        GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f);

        dropedDisc.DOFade(1f, 0.4f).SetDelay(0.3f);

        GetComponent<Collider2D>().enabled = false;
        this.enabled = false;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("DragWood");
    }
    

}

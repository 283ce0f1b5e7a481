/*
 * A drag slides the paper vertically, capped at topBorder. Once it is pulled more than 0.5 below
 * that, it slides away and the bronze key's collider is enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level063SlidePaper : MonoBehaviour, IDragHandler
{
    public float topBorder;

    public Collider2D bronzeKey;

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 objPosition = Input.mousePosition;
		objPosition = Camera.main.ScreenToWorldPoint(objPosition);
		// Only Y follows the pointer; X and Z are kept.
		transform.position = new Vector3(transform.position.x, objPosition.y, transform.position.z);

        if(transform.localPosition.y > topBorder)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, topBorder, transform.localPosition.z);
        } else if (transform.localPosition.y < topBorder - 0.5f)
        {
            // For example, with topBorder 1 this fires as soon as the local Y drops under 0.5.
            PaperMoveDown();
        }
    }

    private void PaperMoveDown()
    {
        bronzeKey.enabled = true;
        AudioManager.Instance.PlaySound("DragPaper");
        // Turning off the collider and the script ends further drags, so this runs once.
        GetComponent<Collider2D>().enabled = false;
        transform.DOLocalMoveY(-0.5f, 1);
        enabled = false;
    }
}

/*
 * Lets the battery be dragged upward only, between bottomBounce and topBounce. OnBeginDrag records
 * the pointer and object positions, and OnDrag offsets the start position by how far the pointer
 * has moved vertically.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level017Battery : MonoBehaviour,IBeginDragHandler,IDragHandler
{
	public float topBounce;
	public float bottomBounce;
	Vector3 initialPosition;
	Vector3 touchPosition;
	Vector3 targetPosition;
    bool complete;

    public Collider2D reactor;


    void Awake()
	{
		targetPosition = new Vector3();
        complete = false;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if(!complete)
        {
			touchPosition = Camera.main.ScreenToWorldPoint(eventData.position);
			initialPosition = transform.position;
			AudioManager.Instance.PlaySound("DragWood");
		}
	}
	public void OnDrag(PointerEventData eventData)
	{
        if(!complete)
        {
			targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);

			if (targetPosition.y > bottomBounce && targetPosition.y < topBounce)
			{
				// Only upward moves are applied, so dragging back down leaves the battery where it
				// is.
				if (transform.position.y < targetPosition.y)
				{
					transform.position = targetPosition;

					// Within 0.2 of topBounce, the battery snaps to it, locks itself and enables
					// the reactor's collider. For example, with topBounce 2, reaching 1.8 triggers
					// this.
					if (transform.localPosition.y >= topBounce-0.2f)
					{
                        GetComponent<Collider2D>().enabled = false;
                        enabled = false;
						transform.DOLocalMoveY(topBounce, 0.5f);
                        reactor.enabled = true;
					}
				}
			}
		}
    }

}

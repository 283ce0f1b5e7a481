/*
 * Lets the player pull the stick upward by dragging. Like the cover, each drag event places it
 * from the drag-start point by the pointer's vertical travel, but only moves that raise it are
 * applied. Once local y comes within 0.2 of topBounce, the component disables itself, tweens the
 * stick to topBounce and turns on its Entity component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level054Stick : MonoBehaviour, IEventSystemHandler, IBeginDragHandler, IDragHandler
{
    // Inspector
    public float topBounce;
    public float bottomBounce;

    // Variables
    private Vector3 initialPosition;
    private Vector3 touchPosition;
    private Vector3 targetPosition;
    private bool complete;

    // Use this for initialization
    void Awake()
    {
        targetPosition = new Vector3();
        complete = false;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!complete)
        {
            touchPosition = Camera.main.ScreenToWorldPoint(eventData.position);
            initialPosition = transform.position;
            AudioManager.Instance.PlaySound("DragPaper");
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!complete)
        {
            targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);

            if (targetPosition.y > bottomBounce && targetPosition.y < topBounce)
            {
				// Downward drags are ignored, so the stick can only rise. For example, with the
				// stick at y 0.3, a target of 0.2 is skipped.
				if (transform.position.y < targetPosition.y)
				{
					transform.position = targetPosition;
					if (transform.localPosition.y >= topBounce - 0.2f)
					{
						this.enabled = false;
						transform.DOLocalMoveY (topBounce, 0.5f);
						// The Entity component is switched on only after the pull reaches the top.
						GetComponent<Entity>().enabled = true;
					}
				}                
            }
        }
    }
}

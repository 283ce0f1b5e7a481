/*
 * Lets the player drag this object downward only, between bottomBounce and topBounce. Once it gets
 * within 0.2 of bottomBounce, it stops responding, fades out and glides to bottomBounce.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level071Smail : MonoBehaviour, IBeginDragHandler, IDragHandler
{
    public float topBounce;
    public float bottomBounce;

    private Vector3 initialPosition;
    private Vector3 touchPosition;
    private Vector3 targetPosition;

    private bool complete;

    private void Awake()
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
            // Only the vertical finger movement since the drag began is added to the starting
            // position; x and z stay fixed.
            targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);

            if(targetPosition.y >= bottomBounce && targetPosition.y <= topBounce)
            {
                // Upward moves are ignored, so dragging back up leaves the object where it is.
                // Example with no parent offset: start at y 0 with bottomBounce -2. Moving the
                // finger down 1.9 gives a target of -1.9, which is applied and, being at or below
                // -1.8, ends the drag.
                if(transform.position.y > targetPosition.y)
                {
                    transform.position = targetPosition;
                    if (transform.localPosition.y <= bottomBounce + 0.2f)
                    {
                        GetComponent<Collider2D>().enabled = false;
                        enabled = false;
                        GetComponent<SpriteRenderer>().DOFade(0f, .5f).SetDelay(.2f);
                        transform.DOMoveY(bottomBounce, .8f);
                    }
                }
            }
        }
    }
}

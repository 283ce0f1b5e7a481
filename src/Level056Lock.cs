/*
 * A drag handler for a lock bar that only slides upward between the bounds. OnBeginDrag records
 * the pointer and bar positions. OnDrag moves the bar by how far the pointer has travelled
 * vertically. Near the top, the bar snaps up, then sets complete, fades out and enables the box
 * collider that Level056Box responds to.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level056Lock : MonoBehaviour, IDragHandler, IBeginDragHandler
{
    /// <summary>
    /// The y limits: the range test compares them with the world-space target, while the snap test
    /// and tween use local y.
    /// </summary>
    public float topBounce, bottomBounce;

    private Vector3 initialPosition, touchPosition, targetPosition;    
    public bool complete;
    public Collider2D box;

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
            AudioManager.Instance.PlaySound("DragWood");
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!complete)
        {
            targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);

            if (targetPosition.y > bottomBounce && targetPosition.y < topBounce)
            {
                // Only upward moves are applied; dragging down leaves the bar where it is.
                if (transform.position.y < targetPosition.y)
                {
                    transform.position = targetPosition;
                    // Within 0.2 of topBounce the bar tweens the rest of the way; with topBounce
                    // 1, that means a local y of 0.8 or more.
                    if (transform.localPosition.y >= topBounce - 0.2f)
                    {                        
                        transform.DOLocalMoveY(topBounce, 0.5f).OnComplete(delegate
                        {
                            complete = true;
                            GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                            box.enabled = true;
                        });

                        // Disabled at once so no new drag can begin on the bar while the snap
                        // tween runs.
                        GetComponent<Collider2D>().enabled = false;
                    }
                }
            }
        }
    }
}

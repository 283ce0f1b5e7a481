/*
 * Lets the player drag the cover vertically. The drag start records the pointer's world position
 * and the cover's position, and each drag event moves the cover by the pointer's vertical travel
 * while keeping x and z. Once local y comes within 0.2 of topBounce, the component disables itself
 * and the cover tweens up to topBounce.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level053Cover : MonoBehaviour, IBeginDragHandler, IDragHandler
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
            // The target is rebuilt from the drag-start values on each event rather than added up.
            // For example, a pointer 0.5 above its start puts the cover 0.5 above its initial y.
            targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);

            // A target outside the open range between bottomBounce and topBounce is dropped, so
            // the cover stays at its last accepted spot instead of being clamped.
            if (targetPosition.y > bottomBounce && targetPosition.y < topBounce)
            {                
                transform.position = targetPosition;
                if (transform.localPosition.y >= topBounce - 0.2f)
                {
                    this.enabled = false;
                    transform.DOLocalMoveY(topBounce, 0.5f);
                }
            }
        }
    }

}

/*
 * One of two sliders the player drags vertically. It reports reaching the top to
 * Level007SlidersController and springs back to bottomBounce on release. Once the controller sets
 * complete, every drag callback does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level007Slider : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public float topBounce;
    public float bottomBounce;

    private Vector3 initialPosition;
    private Vector3 touchPosition;
    private Vector3 targetPosition;

    public bool complete;
    public bool isTop;

    public Level007SlidersController slidersController;

    // CONSTRUCTORs/DISTRUCTOR
    private void Awake()
    {
        targetPosition = new Vector3();
        complete = false;
        isTop = false;
    }

    // METHODs
    public void OnBeginDrag(PointerEventData eventData) 
    {
        if (!complete)
        {
            touchPosition = Camera.main.ScreenToWorldPoint(eventData.position);
            initialPosition = transform.localPosition;
            AudioManager.Instance.PlaySound("DragWood");
        }
    }

    public void OnDrag(PointerEventData eventData) 
    {
        if (!complete)
        {
            // Adds only the vertical finger movement since the drag began to the starting local
            // position. For example, a start y of 0.2 and a finger moved up 0.5 give a target y of
            // 0.7.
            targetPosition.Set(initialPosition.x, initialPosition.y + (Camera.main.ScreenToWorldPoint(eventData.position).y - touchPosition.y), initialPosition.z);
            // A target on or beyond either bound is dropped rather than clamped, so the slider
            // stays at its last position inside the range.
            if (targetPosition.y > bottomBounce && targetPosition.y < topBounce)
            {
                transform.localPosition = targetPosition;
                // The slider counts as top within 0.1 of topBounce, and each such drag frame asks
                // the controller to check both sliders.
                if (transform.localPosition.y >= topBounce-.1f) 
                {
                    isTop = true;
                    slidersController.CheckSliders();
                }
                else {
                    isTop = false;
                }
                
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData) 
    {
        if (!complete)
        {
            transform.DOLocalMoveY(bottomBounce, 0.5f);
            isTop = false;
        }
    }
}

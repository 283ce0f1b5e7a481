/*
 * Lets one of a pair of doors be slid sideways with the pointer until it opens; the left door
 * opens toward border as the lower x bound, the right toward border as the upper. Once IsOpen is
 * set it stays set and dragging no longer moves the door. Level047TillPhone waits for both doors'
 * IsOpen.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level047DownDoor : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public float border;
    public float centerBorder;
    public bool isLeftDoor;
    public Level047TillPhone buttonController;

    public bool IsOpen {get; private set;}

    public void OnDrag(PointerEventData eventData)
    {
        var worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (isLeftDoor)
        {
            if (!IsOpen)
            {
                // The door trails the pointer by 0.5 and is clamped to world x between border and
                // centerBorder: with border -2 and centerBorder 0, a pointer at -3 gives -3.5,
                // clamped to -2.
                transform.position = new Vector3(worldPos.x - 0.5f, transform.position.y, transform.position.z);
                if (transform.position.x < border)
                {
                    transform.position = new Vector3(border, transform.position.y, transform.position.z);
                   
                }
                else if (transform.position.x > centerBorder)
                {
                    transform.position = new Vector3(centerBorder, transform.position.y, transform.position.z);
                }
                // This test reads local x, unlike the clamp: the door opens once local x is below
                // border + 0.1.
                if(border - transform.localPosition.x > -0.1f)
                {
                   IsOpen = true;
                }
            }
        }
        else
        {
            if (!IsOpen)
            {
                transform.position = new Vector3(worldPos.x + 0.5f, transform.position.y, transform.position.z);
                if (transform.position.x > border)
                {
                    transform.position = new Vector3(border, transform.position.y, transform.position.z);
                }
                else if (transform.position.x < centerBorder)
                {
                    transform.position = new Vector3(centerBorder, transform.position.y, transform.position.z);
                }
                if (border - transform.localPosition.x < 0.1f)
                {
                    IsOpen = true;
                }
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // An unopened door slides back to centerBorder.
        if (!IsOpen)
            transform.DOMoveX(centerBorder, 0.5f);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
    }
}

/*
 * A source flask that is dragged onto the mixing flask. A drop within 0.5 of it counts as a pour:
 * the remaining count goes down, or on the last pour this collider is disabled. AddedWater
 * receives this object's name as the color and value as the sequence piece. Reset restores the
 * collider and the count saved in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level059Flask : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler
{
    public Transform emptyFlask;
    public int count;
    public string value;

    /// <summary>
    /// Copy of the inspector count taken in Start so that Reset can restore it.
    /// </summary>
    private int constCount;
    private Vector3 startPos;

    private void Start()
    {
        constCount = count;
        startPos = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 newPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(newPos.x, newPos.y, -0.1f);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        CheckDistanceForEmptyFlask();
        AudioManager.Instance.PlaySound("Tap");
    }

    void CheckDistanceForEmptyFlask()
    {
        if(Vector2.Distance(transform.position,emptyFlask.position) <0.5f)
        {
            // A count of 1 means this is the last pour: the collider turns off and count stays at
            // 1, for example.
            if(count-1 == 0)
            {
                GetComponent<Collider2D>().enabled = false;
            }
            else
            {
                count -= 1;
            }

            transform.DOMove(startPos, 0.5f);

            emptyFlask.GetComponent<Level059EmptyFlask>().AddedWater(name, value);
        }

        transform.DOMove(startPos, 0.5f);
    }

    public void Reset()
    {
        GetComponent<Collider2D>().enabled = true;
        count = constCount;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
    }
}

/*
 * Fades the cover out while the player drags over it with the putty knife selected. A drag that
 * begins with that knife enables scraping, and releasing the pointer ends it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level020DoorCover : MonoBehaviour, IDragHandler, IBeginDragHandler, IPointerUpHandler, IPointerDownHandler
{
    public Entity puttyKnife;

    private float timeToSound;
    private bool isCrack;
    /// <summary>
    /// alpha holds two seconds of drag time, and the sprite's alpha is alpha / 2, so it goes from 1
    /// to 0.
    /// </summary>
    private float alpha = 2;

    public void OnDrag(PointerEventData eventData)
    {
        if (alpha > 0 && isCrack)
        {
            alpha -= Time.deltaTime;
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha / 2);
            // The metal sound repeats at most once every 0.3 s of dragging.
            if (timeToSound <= 0)
            {
                timeToSound = 0.3f;
                AudioManager.Instance.PlaySound("NogMetal");
            }
        }
        timeToSound -= Time.deltaTime;
    }

    //Checking of a current selected entity.
    public void OnBeginDrag(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(puttyKnife))
        {
            isCrack = true;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isCrack = false;
    }
}

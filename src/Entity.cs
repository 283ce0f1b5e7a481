using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// An item of a level. Tapping it in the scene picks it up into the inventory; in the inventory a
/// tap on it selects its cell.
/// </summary>
public class Entity : MonoBehaviour, IPointerClickHandler
{
    // The item that this one is put together with in the inventory, and what the two make.
    public Entity combineWith;
    public Entity combineResult;

    private InventoryCell cell;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (cell != null)
        {
            cell.OnPointerClick(eventData);
            return;
        }
        AudioManager.Instance.PlaySound("Tap");
        PushToInventory();
    }

    /// <summary>
    /// Puts the item into the first free cell: with instantly set it appears there at once (items
    /// that never stood in the scene), otherwise it flies there. A disabled entity is not pushed.
    /// </summary>
    public void PushToInventory(bool instantly = false)
    {
        InventoryCell freeCell = InventoryController.Instance.GetFreeCell();
        if (!enabled || cell != null || freeCell == null)
        {
            return;
        }
        cell = freeCell;
        cell.SetEntity(this);
        gameObject.SetActive(true);
        transform.SetParent(cell.transform);
        if (instantly)
        {
            transform.localPosition = Vector3.zero;
            transform.localScale = new Vector3(100, 100, 100);
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            if (sprite != null)
            {
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 1);
            }
        }
        else
        {
            transform.DOLocalMove(Vector3.zero, 0.5f);
            transform.DOScale(100, 0.5f);
        }
    }

    /// <summary>
    /// Uses the item up: it leaves its cell, the selection clears and the item is destroyed.
    /// </summary>
    public void Use()
    {
        if (cell != null)
        {
            cell.Deselect();
            cell.SetEntity(null);
            cell = null;
        }
        Destroy(gameObject);
    }

    public InventoryCell GetCell()
    {
        return cell;
    }
}

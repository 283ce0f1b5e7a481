using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One cell of the inventory. A tap selects its item, a second tap deselects it, and a tap with
/// the item's partner selected puts the two together.
/// </summary>
public class InventoryCell : MonoBehaviour, IPointerClickHandler
{
    private Entity entity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell selected = InventoryController.Instance.GetSelectedCell();
        if (entity == null)
        {
            return;
        }
        AudioManager.Instance.PlaySound("Tap");
        if (selected == this)
        {
            Deselect();
        }
        else if (selected != null && (selected.entity.combineWith == entity || entity.combineWith == selected.entity))
        {
            Entity result = selected.entity.combineWith == entity ? selected.entity.combineResult : entity.combineResult;
            selected.entity.Use();
            entity.Use();
            result.PushToInventory(true);
        }
        else
        {
            InventoryController.Instance.Select(this);
        }
    }

    public Entity GetEntity()
    {
        return entity;
    }

    public void SetEntity(Entity item)
    {
        entity = item;
    }

    public void Deselect()
    {
        if (InventoryController.Instance.GetSelectedCell() == this)
        {
            InventoryController.Instance.Select(null);
        }
    }
}

/*
 * Clicking the acid with the gloves selected consumes the gloves and adds the acid-covered gloves
 * to the inventory. It then turns off this object's collider so the swap happens once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level067Acid : MonoBehaviour, IPointerClickHandler
{
    public Entity gloves;
    public Entity gloveWithAcid;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(gloves))
        {
            AudioManager.Instance.PlaySound("Water2");
            gloves.Use();
            gloveWithAcid.PushToInventory(true);
            GetComponent<Collider2D>().enabled = false;
            enabled = false;
        }
    }
}

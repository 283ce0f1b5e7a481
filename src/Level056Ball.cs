/*
 * A ball that bobs until it is clicked while the gloves are selected, and then goes to the
 * inventory. Moving starts an endless bob. A click with the gloves entity selected stops the bob,
 * uses the gloves and, a tenth of a second later, pushes the ball's own Entity into the inventory.
 * Any other click only plays a sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level056Ball : MonoBehaviour, IPointerClickHandler
{
    public Entity glovesEntity;

    public void Moving()
    {
        // Rises 0.1 over 3 seconds and comes back; SetLoops(-1, Yoyo) repeats this until DOKill
        // stops it.
        transform.DOLocalMoveY(transform.localPosition.y + 0.1f, 3).SetLoops(-1, LoopType.Yoyo);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();

        if (cell != null && cell.GetEntity().Equals(glovesEntity))
        {
            GetComponent<Entity>().enabled = true;//Если не поставить, то предмет не добавиться в инвентарь
            // Stops the endless bob so the loop no longer drives this transform.
            transform.DOKill(false);
            enabled = false;
            glovesEntity.Use();                
            // DelayUse is called by name, so the string must match the method name.
            Invoke("DelayUse", 0.1f);
        }
        else
        {
            AudioManager.Instance.PlaySound("Electricity");
        }
    }

    void DelayUse()
    {
        GetComponent<Entity>().PushToInventory(false);
    }
}

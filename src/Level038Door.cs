/*
 * Unlocks the door when it is clicked with the key selected. The key grows to scale 150 and back
 * to 100 while it turns upright and slides to a point just right of and below the door. When that
 * 0.8-second move ends, the sound plays, the key is consumed and the level completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level038Door : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell inventoryCell = InventoryController.Instance.GetSelectedCell();

        if (inventoryCell != null && inventoryCell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, 0), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.2f, transform.position.y - 0.2f), 0.8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                controller.CompleteLevel();
                enabled = false;
            });
        }
    }
}

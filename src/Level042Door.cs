/*
 * Unlocks the door when it is clicked with the key selected. The component disables itself as soon
 * as the right key is clicked, before any tween starts. The key scales up and back, turns to -70
 * degrees and slides onto the lock. It is consumed on arrival, and the level completes 0.3 seconds
 * later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level042Door : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell inventoryCell = InventoryController.Instance.GetSelectedCell();

        if (inventoryCell != null && inventoryCell.GetEntity().Equals(keyEntity))
        {
            enabled = false;
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, -70), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.8f, transform.position.y - 0.6f), 0.8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                Invoke(nameof(OpenThisDoor), 0.3f);
            });
        }
    }

    void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

/*
 * Unlocks the door when it is clicked with the key selected. The key scales up and back, turns to
 * 240 degrees and slides onto the lock. When that move ends it plays the unlock sound, consumes
 * the key and completes the level 0.3 seconds later through Invoke.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level039Door : MonoBehaviour, IPointerClickHandler
{
    public LocationController controller;
    public Entity keyEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell inventoryCell = InventoryController.Instance.GetSelectedCell();

        if (inventoryCell != null && inventoryCell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, 240), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.1f, transform.position.y - 0.4f), 0.8f).OnComplete(() =>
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

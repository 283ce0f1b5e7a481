/*
 * When the clicked door finds keyEntity selected in the inventory, it animates the key flying to a
 * spot beside the door while turning and pulsing in size. When the flight ends, it plays the
 * unlock sound, uses the key and completes the level 0.3 s later.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level034Door : MonoBehaviour, IPointerClickHandler {

    public LocationController controller;
    public Entity keyEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null)
        {
            // Any other selected entity is ignored and gives no feedback.
            if (cell.GetEntity().Equals(keyEntity))
            {
                // The size pulse (up to 150, then back to 100), the 0.8 s turn and the 0.8 s move
                // run in parallel. Only the end of the move triggers the unlock.
                keyEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                    keyEntity.transform.DOScale(100, 0.3f);
                });
                keyEntity.transform.DORotate(new Vector3(0, 0, 100), 0.8f);
                keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.7f, transform.position.y - 0.4f), 0.8f).OnComplete(() => {
                    AudioManager.Instance.PlaySound("Unlock");
                    keyEntity.Use();
                    // Invoke looks the method up by its string name, so renaming OpenThisDoor
                    // stops the level from completing without any compile error.
                    this.Invoke("OpenThisDoor", 0.3f);
                });
            }
        }
    }

    void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

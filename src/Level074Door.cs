/*
 * Clicking this door while the key is selected in the inventory tweens the key onto the lock and
 * consumes it, and the level completes shortly after.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level074Door : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        if (selectedCell != null && selectedCell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100f, 0.3f);
            });
            keyEntity.transform.DORotate(new Vector3(0f, 0f, 280f), 0.8f);
            // The move ends 0.9 to the right of the door and 0.5 below it, at z 0 because a
            // Vector2 is passed, and unlocking waits for this 0.8 s move to finish.
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.9f, transform.position.y - 0.5f), 0.8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                // Invoke looks up OpenThisDoor by its name string, so renaming that method would
                // silently stop the level from completing.
                Invoke("OpenThisDoor", 0.3f);
            });
        }
    }

    private void OpenThisDoor()
    {
        controller.CompleteLevel();
    }

    public LocationController controller;
    public Entity keyEntity;
}

using DG.Tweening;

/// <summary>
/// Clicking the door with the key selected animates the key onto the lock, consumes it and
/// completes the level.
/// </summary>
public class Level074Door : UnityEngine.MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler, UnityEngine.EventSystems.IEventSystemHandler
{
    // Methods
    public Level074Door()
    {
    }

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        // Only a click made while the key is the selected inventory item starts the unlock
        // sequence.
        if (selectedCell != null && selectedCell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100f, 0.3f);
            });
            keyEntity.transform.DORotate(new UnityEngine.Vector3(0f, 0f, 280f), 0.8f, RotateMode.Fast);
            // The key is used and the door opens only after the move finishes, so the level
            // completes about 1.1 seconds after the click.
            keyEntity.transform.DOMove(new UnityEngine.Vector2(transform.position.x + 0.9f, transform.position.y - 0.5f), 0.8f, false).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                // A 0.3 second delay lets the unlock sound start before the level completes.
                Invoke("OpenThisDoor", 0.3f);
            });
        }
    }

    private void OpenThisDoor()
    {
        controller.CompleteLevel();
    }

    // Fields
    public LocationController controller;
    public Entity keyEntity;
}

/*
 * Unlocks the door with the selected key entity. The key pops in scale, turns to -40 degrees and
 * moves beside the door. Then the unlock sound plays, the key is used up, and the level completes
 * 0.3 s later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Closed door near shepherd with pig and apple.
public class Level024Door : MonoBehaviour, IPointerClickHandler
{
    public LocationController controller;

    public Entity keyEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(delegate
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });
            keyEntity.transform.DORotate(new Vector3(0, 0, -40), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 1, transform.position.y - 0.4f), 0.8f).OnComplete(delegate
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                // Invoke finds OpenThisDoor by name, so renaming that method silently breaks the
                // delayed completion.
                Invoke("OpenThisDoor", 0.3f);
            });
        }
    }

    private void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

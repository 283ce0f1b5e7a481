/*
 * When the key item is selected and this door is tapped, the key is tweened to a spot 0.6 right of
 * and 0.4 below the door. The unlock sound then plays, the key is consumed, and the level
 * completes 0.3 s later through Invoke.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level014Door : MonoBehaviour, IPointerClickHandler
{
    public LocationController controller;
    public Entity keyEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

        if (selCell != null && selCell.GetEntity().Equals(keyEntity))
        {
            // Disabled at once, so another tap during the key's move starts nothing.
            enabled = false;
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                keyEntity.transform.DOScale(100, 0.3f);
            });
            keyEntity.transform.DORotate(new Vector3(0,0,70), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.6f, transform.position.y - 0.4f), 0.8f).OnComplete(() => {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                // Invoke finds OpenThisDoor by its name, so renaming that method breaks this call
                // without any compile error.
                Invoke("OpenThisDoor",0.3f);
            });
        }
    }

    void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

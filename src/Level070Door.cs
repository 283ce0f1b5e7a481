/*
 * Opens the door when the selected inventory item is its key. The key grows, spins and flies to
 * half a unit below the door over 0.8 s, then is consumed, and the level completes one second
 * later through OpenDoor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level070Door : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null)
        {
            if (cell.GetEntity().Equals(keyEntity))
            {
                keyEntity.transform.DOScale(150f, .5f).OnComplete(delegate
                {
                    keyEntity.transform.DOScale(100f, .3f);
                });
                keyEntity.transform.DORotate(new Vector3(0f, 0f, 280f), .8f);
                keyEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y - 0.5f), .8f).OnComplete(delegate
                {
                    AudioManager.Instance.PlaySound("Unlock");

                    keyEntity.Use();
                    GetComponent<Collider2D>().enabled = false;
                    // Invoke finds the method by its name string, so renaming OpenDoor stops the
                    // level from completing.
                    Invoke("OpenDoor", 1f);
                });
            }
        }
    }

    private void OpenDoor()
    {
        controller.CompleteLevel();
    }
}

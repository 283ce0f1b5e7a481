/*
 * A lock that opens with the selected key. With the key entity selected, this collider is disabled
 * and the key grows, settles, rotates and moves to just below the lock. When the key arrives, it
 * is used, the lock sprites swap, and one second later every hide element fades and the level
 * completes. Clicks with anything else do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level060Lock : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;
    public LocationController controller;
    public SpriteRenderer openedLock;
    public SpriteRenderer closedLock;
    public SpriteRenderer[] hideElements;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();

        if(cell != null)
        {
            if(cell.GetEntity().Equals(keyEntity))
            {
                GetComponent<Collider2D>().enabled = false;
                // DOScale with a single float sets a uniform scale, so the key goes to 150 on
                // every axis and ends at 100.
                keyEntity.transform.DOScale(150, 0.5f).OnComplete(delegate 
                {
                    keyEntity.transform.DOScale(100, 0.3f);
                });

                keyEntity.transform.DORotate(new Vector3(0, 0, 245), 0.8f);

                // Targets 0.5 below the lock; a Vector2 converts to a Vector3 with z 0.
                keyEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y - 0.5f), 0.8f).OnComplete(delegate 
                {
                    AudioManager.Instance.PlaySound("Unlock");
                    keyEntity.Use();
                    openedLock.DOFade(1, 0.5f);
                    closedLock.DOFade(0, 0.5f);

                    // OpenDoor is called by name one second after the key is used.
                    Invoke("OpenDoor", 1);
                });
            }
        }
    }

    private void OpenDoor()
    {
        for (int i = 0; i < hideElements.Length; i++)
        {
            hideElements[i].DOFade(0, 0.7f);
        }

        controller.CompleteLevel();
    }
}

/*
 * Finishes the level with the key. When the key item is selected and the lock is clicked, the key
 * grows, turns to 230 degrees and flies to a point right of and below the lock. On arrival the key
 * is consumed, the covering sprites fade out, the lock stops taking clicks and the level completes
 * half a second later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
public class Level068Lock : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer[] hideElements;
    public Entity keyEntity;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(delegate { keyEntity.transform.DOScale(90, 0.3f); });
            keyEntity.transform.DORotate(new Vector3(0, 0, 230), 0.8f);
            keyEntity.transform.DOMove(new Vector3(transform.position.x + 1, transform.position.y - 0.7f, -0.1f), 0.8f).OnComplete(delegate
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                for (int i = 0; i < hideElements.Length; i++)
                {
                    hideElements[i].DOFade(0, 1);
                }
                Invoke("OpenDoor", 0.5f);
                GetComponent<Collider2D>().enabled = false;
                enabled = false;
            });
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming this method would break that call without a
    /// compile error.
    /// </summary>
    void OpenDoor()
    {
        controller.CompleteLevel();
    }
}

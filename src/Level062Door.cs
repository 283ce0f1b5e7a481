/*
 * Finishes the level when the key entity is used on this door. The key is flipped, turned, slid
 * into the lock and used up, and the level completes 0.3s later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level062Door : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;

    public LocationController controller;

     public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            // Negative scale mirrors the key; it pops to -150 and settles at -100.
            keyEntity.transform.DOScale(-150, 0.5f).OnComplete(() => {
                keyEntity.transform.DOScale(-100, 0.3f);
            });
            keyEntity.transform.DORotate(new Vector3(0,0,-90), 0.8f);
            keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.45f, transform.position.y - 0.65f), 0.8f).OnComplete(()=> 
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                // Invoke finds the method by name, so OpenThisDoor must keep that name.
                Invoke("OpenThisDoor", 0.3f);
            });
        }
    }

    private void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

/*
 * When the selected inventory item is the saw entity and this stair is clicked, the saw plays a
 * sawing motion against the stair and is then used up. After that, this object's own Entity
 * component is enabled and pushed into the inventory. The motion is a chain of DOTween callbacks,
 * so each stage starts only when the one before it completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level060Stair : MonoBehaviour, IPointerClickHandler
{
    public Entity sawResultEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(sawResultEntity))
        {
            // Disabled at once, so later clicks do nothing while the saw moves and strokes.
            enabled = false;
            // The scale pops to 150 over 0.5s and settles at 100, running alongside the rotate and
            // the move below.
            sawResultEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                sawResultEntity.transform.DOScale(100, 0.3f);
            });
            sawResultEntity.transform.DORotate(new Vector3(0,0,50), 0.8f);
            // The first stroke ends 0.4 units left of the stair; the next two moves go up-right
            // toward it and back, each 0.3s, with a 0.1s pause before the return.
            sawResultEntity.transform.DOMove(new Vector2(transform.position.x  - 0.4f, transform.position.y), 0.8f).OnComplete(()=> 
            {
                AudioManager.Instance.PlaySound("NogMetal");
                sawResultEntity.transform.DOMove(new Vector2(transform.position.x - 0.05f, transform.position.y + 0.4f), 0.3f).OnComplete(()=> 
                {
                    sawResultEntity.transform.DOMove(new Vector2(transform.position.x - 0.4f, transform.position.y), 0.3f).SetDelay(0.1f).OnComplete(()=> {
                        sawResultEntity.Use();
                        // The Entity is enabled only after the saw has been used, so it becomes
                        // active only once the cut finishes.
                        GetComponent<Entity>().enabled = true;
                        GetComponent<Entity>().PushToInventory(false);
                    });
                });
            });
        }
    }
}

/*
 * Cleaning happens in two steps. While bucket is set, using the selected bucket plays water and
 * fades the shit sprite to half. Once bucket is null, using rub fades the sprite out and then
 * enables this object's Entity and pushes it to the inventory.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level034KeyEntity : MonoBehaviour, IPointerClickHandler {

    public Entity bucket;
    public Entity rub;
    public SpriteRenderer shit;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        // The step is chosen by whether bucket compares equal to null. Nothing here assigns it,
        // and Unity's == also treats a destroyed object as null.
        if (cell != null && bucket != null)
        {
            if (cell.GetEntity().Equals(bucket))
            {
                bucket.Use();
                AudioManager.Instance.PlaySound("Water2");
                shit.DOFade(0.5f, 0.3f);
            }
        }
        else if (cell != null && bucket == null)
        {
            if (cell.GetEntity().Equals(rub))
            {
                rub.Use();
                AudioManager.Instance.PlaySound("Leaves");
                shit.DOFade(0, 0.3f).SetDelay(0.2f).OnComplete(() => {
                    // The Entity is enabled only after the fade completes, so it can't be
                    // collected before it is uncovered.
                    GetComponent<Entity>().enabled = true;
                    GetComponent<Entity>().PushToInventory(false);
                });
            }
        }
    }
}

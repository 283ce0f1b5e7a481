/*
 * Runs the two bonfire steps. With the iron-filled bucket selected, a click moves the bucket onto
 * the fire and consumes it, fades in the fire and the iron, and later swaps the iron for molten
 * metal. With the forceps selected, a click moves the forceps over, consumes them, hides fire and
 * metal, and puts the metal bucket into the inventory. The metal sprite's alpha is the only state
 * that links the two steps.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level038Bonfire : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer ironInBucket;
    public SpriteRenderer metalInBucket;
    public Entity bucketWithIronEntity;
    public Entity forcepsEntity;
    public Entity bucketWithMetalEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell inventoryCell = InventoryController.Instance.GetSelectedCell();

        if (inventoryCell != null && inventoryCell.GetEntity().Equals(bucketWithIronEntity))
        {
            AudioManager.Instance.PlaySound("AxeHit");
            bucketWithIronEntity.transform.DOMove(new Vector3(transform.position.x, transform.position.y, transform.position.z), 0.5f).OnComplete(() =>
            {
                GetComponent<SpriteRenderer>().DOFade(1, 0.25f);
                ironInBucket.DOFade(1, 0.5f).OnComplete(() =>
                {
                    // Both fades start 2 seconds after the iron is fully shown, so the metal and
                    // iron cross-fade over the same span.
                    metalInBucket.DOFade(1, 1f).SetDelay(2);
                    ironInBucket.DOFade(0, 1).SetDelay(2);
                });
                bucketWithIronEntity.Use();
            });
            bucketWithIronEntity.transform.DORotate(new Vector3(0, 0, 333), 0.5f);
        }
        else
        {
            if (inventoryCell != null)
            {
                // Alpha reaches 1 only after the delayed metal fade finishes, so forceps clicked
                // earlier do nothing.
                if (metalInBucket.color.a >= 1 && inventoryCell.GetEntity().Equals(forcepsEntity))
                {
                    AudioManager.Instance.PlaySound("Tap");
                    forcepsEntity.transform.DORotate(new Vector3(0, 0, 30), 0.5f);
                    forcepsEntity.transform.DOMove(new Vector3(transform.position.x + 0.2f, transform.position.y - 0.2f, transform.position.z), 0.5f).OnComplete(() =>
                    {
                        forcepsEntity.Use();

                        metalInBucket.DOFade(0, 0.5f);
                        GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                        bucketWithMetalEntity.PushToInventory(true);

                        enabled = false;
                    });
                }
            }
        }
    }
}

/*
 * Breaks the helmet with the hammer. A click with the hammer selected grows the hammer item and
 * flies it beside the helmet, turned to 180 degrees, then swings it to 220 degrees as a strike. On
 * that strike the sprite becomes hemlet2, the hammer is used, rogEntity goes to the inventory and
 * the helmet stops taking clicks.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level069Hemlet : MonoBehaviour, IPointerClickHandler
{
    public Sprite hemlet2;
    public Entity hammer;
    public Entity rogEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(hammer))
        {
            // The item pulses to scale 150 and settles at 90 while it travels for 0.8 s.
            hammer.transform.DOScale(150, 0.5f).OnComplete(delegate { hammer.transform.DOScale(90, 0.3f); });
            hammer.transform.DORotate(new Vector3(0, 0, 180), 0.8f);
            hammer.transform.DOMove(new Vector3(transform.position.x + 0.8f, transform.position.y, -0.1f), 0.8f).OnComplete
            (
                            delegate
                            {
                                // The strike begins only after the hammer has reached its spot.
                                hammer.transform.DORotate(new Vector3(0, 0, 220), 0.4f).OnComplete(delegate
                                {
                                    GetComponent<SpriteRenderer>().sprite = hemlet2;
                                    AudioManager.Instance.PlaySound("Blow");
                                    hammer.Use();
                                    rogEntity.PushToInventory(true);
                                    GetComponent<Collider2D>().enabled = false;
                                    enabled = false;
                                });
            }
            );
        }
    }
}

/*
 * Accepts the battery inventory item on a flap. The battery is tweened into a slot offset from the
 * flap and used, and then a chain of fades lights the battery, swaps the closed door sprite for
 * the open one and finally enables the onTheRingMetal collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level050Flap : MonoBehaviour, IPointerClickHandler 
{
    public Entity batteryEntity;
    public SpriteRenderer batteryOn;
    public SpriteRenderer closeDoor;
    public SpriteRenderer openDoor;
    public Collider2D onTheRingMetal;

    public void OnPointerClick (PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
        
        if (cell != null && cell.GetEntity ().Equals (batteryEntity))
        {
            // The collider goes off before any tween starts, so a second tap cannot start the
            // sequence again.
            GetComponent<Collider2D> ().enabled = false;

            batteryEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
            {
                batteryEntity.transform.DOScale (60, 0.3f);
            });
            // Rotation 333 and final scale 60 set how the battery sits in its slot, which is
            // offset +0.09 in x and -0.4 in y from the flap.
            batteryEntity.transform.DORotate (new Vector3 (0, 0, 333), 0.8f);
            batteryEntity.transform.DOMove (new Vector2 (transform.position.x + 0.09f, transform.position.y - 0.4f), 0.8f).OnComplete (() => 
            {
                batteryEntity.Use ();
                AudioManager.Instance.PlaySound("Electricity");
                batteryOn.DOFade(1.0f, 0.5f).OnComplete(() => 
                {
                    closeDoor.DOFade(0, 0.5f);
                    openDoor.DOFade(1.0f, 0.5f).OnComplete(() =>
                    {
                        // The ring collider comes on only when the open-door fade ends, 0.8 + 0.5
                        // + 0.5 = 1.8 s after the tap.
                        onTheRingMetal.enabled = true;
                    });
                });
            });

            this.enabled = false;
        }
    }
}

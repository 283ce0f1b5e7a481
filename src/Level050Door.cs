/*
 * Handles taps on a door that takes two inventory items in turn: first the ring entity, then the
 * handle entity, and the handle branch runs only while the ringEntity field is null. Each accepted
 * item is tweened onto the door: it scales up then back, rotates to zero and moves into place,
 * after which the matching sprite fades in and the item is used. Placing the handle switches off
 * the door's collider and this component and turns on the ring's collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level050Door : MonoBehaviour, IPointerClickHandler
{
    public Entity handleEntity;
    public Entity ringEntity;
    public SpriteRenderer handle;
    public SpriteRenderer ring;

    /// <summary>
    /// The selected inventory cell picks the branch; a tap with nothing selected, or with any other
    /// entity, does nothing.
    /// </summary>
    public void OnPointerClick (PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell ();

        if (cell != null && cell.GetEntity ().Equals (ringEntity))
        {
            // Scale reaches 150 in 0.5 s and drops back to 100 in 0.3 s, while rotation and move
            // each take 0.8 s, so all three end together.
            ringEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
            {
                ringEntity.transform.DOScale(100, 0.3f);
            });
            ringEntity.transform.DORotate (new Vector3 (0, 0, 0), 0.8f);
            ringEntity.transform.DOMove (new Vector2 (transform.position.x, transform.position.y), 0.8f).OnComplete (() => 
            {
                ring.DOFade(1.0f, 0.5f);
                ringEntity.Use ();
                AudioManager.Instance.PlaySound("Tap");
            });
        }
        else if (ringEntity == null && cell != null && cell.GetEntity ().Equals (handleEntity))
        {
            handleEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
            {
                handleEntity.transform.DOScale (100, 0.3f);
            });
            handleEntity.transform.DORotate (new Vector3 (0, 0, 0), 0.8f);
            // The handle lands 0.2 units above the door's position, while the ring lands exactly
            // on it.
            handleEntity.transform.DOMove (new Vector2 (transform.position.x, transform.position.y + 0.2f), 0.8f).OnComplete (() =>
            {
                handle.DOFade (1.0f, 0.5f);
                handleEntity.Use ();
                AudioManager.Instance.PlaySound("Tap");
                // Turning off the door's collider and turning on the ring's collider sends later
                // taps to the ring instead of the door.
                GetComponent<Collider2D> ().enabled = false;
                ring.GetComponent<Collider2D>().enabled = true;
                this.enabled = false;
            });
        }
    }
}

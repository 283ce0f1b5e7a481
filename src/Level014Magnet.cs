/*
 * Lets the player drag the magnet item to pick up a key. Pressing here with the magnet selected
 * sets IsActive, and Update then makes magnete follow the pointer. Releasing always clears
 * IsActive. If the key was caught, the release also consumes and fades the magnet, sends the key
 * to the inventory and shuts this component off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level014Magnet : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Transform magnete;
    public Entity magneteEntity;
    public Entity keyEntity;
    public bool IsActive { get; private set; }
    bool keyIsShow;

    public void OnPointerDown(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

        if (selCell != null && selCell.GetEntity().Equals(magneteEntity))
        {
            IsActive = true;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        IsActive = false;

        if (keyIsShow)
        {
            magneteEntity.Use();
            magnete.GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
            keyEntity.PushToInventory();
            GetComponent<Collider2D>().enabled = false;
            enabled = false;
        }
    }

    private void Update()
    {
        if (IsActive)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            magnete.localPosition = new Vector3(mousePosition.x, mousePosition.y, -0.3f);

            // The key is caught when the magnet comes within 0.3 of it. keyIsShow makes sure the
            // key is reparented and the sound is played only once.
            if (Vector2.Distance(magnete.localPosition,keyEntity.transform.localPosition) < 0.3f && !keyIsShow)
            {
                keyIsShow = true;
                keyEntity.transform.parent = magnete.transform;
                keyEntity.transform.localPosition = new Vector3(-0.1f, -0.18f, -0.1f);
                AudioManager.Instance.PlaySound("Iron");
            }
        }
    }
}

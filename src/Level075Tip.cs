/*
 * Using the loup entity on this object consumes it and fades this sprite in over one second, then
 * the collider and this component are turned off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level075Tip : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        if (selectedCell != null && selectedCell.GetEntity().Equals(loupEntity))
        {
            loupEntity.Use();
            AudioManager.Instance.PlaySound("Tap");
            GetComponent<SpriteRenderer>().DOFade(1f, 1f);
            GetComponent<Collider2D>().enabled = false;
            enabled = false;
        }
    }

    public Entity loupEntity;
}

/*
 * Placing the fan from the inventory on this spot consumes the fan and shows fanOnFloor. After a
 * one-second delay, the red flower fades in with a steam sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level071Fan : MonoBehaviour, IPointerClickHandler
{
    public Entity fanEntity;
    public SpriteRenderer fanOnFloor;
    public SpriteRenderer flowerPurple;
    public SpriteRenderer flowerRed;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if(cell != null)
        {
            if (cell.GetEntity().Equals(fanEntity))
            {
                fanEntity.Use();
                AudioManager.Instance.PlaySound("Tap");
                fanOnFloor.DOFade(1f, .5f);
                // Without its collider this object no longer receives pointer clicks, so the fan
                // cannot be placed twice.
                GetComponent<Collider2D>().enabled = false;
                flowerRed.DOFade(1f, 1f).SetDelay(1f).OnStart(delegate
                {
                    AudioManager.Instance.PlaySound("Steam");
                });
                enabled = false;
            }
        }
    }
}

/*
 * When the selected inventory item is the assigned key, clicking the lock animates the key onto it
 * and then removes the lock and completes the level. The key grows and springs back, and it turns
 * and slides over 0.8 seconds to a point just right of and below the lock. Only when that slide
 * ends does the unlock sound play, the key get used and the lock fade out. The level completes
 * only after that one-second fade.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using DG.Tweening;

public class Level004Lock : MonoBehaviour, IPointerClickHandler 
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public Entity keyEntity;
    public LocationController controller;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        // Any other click, with an empty hand or the wrong item, does nothing.
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            TutorialController.Instance.Reset();
            // Disabled at once so a second click during the key's move or the fade cannot start
            // another unlock.
            gameObject.GetComponent<Collider2D>().enabled = false;
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, -70), .8f);

            keyEntity.transform.DOMove(new Vector2(transform.position.x + .2f, transform.position.y -.2f), .8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                gameObject.GetComponent<SpriteRenderer>().DOFade(0, 1f).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                    controller.CompleteLevel();
                });
            });
        }
    }
}

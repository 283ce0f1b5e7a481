/*
 * Works as a two-step handle. Clicking with handleEntity selected uses it and fades this sprite
 * in. A later click, with another item or none, flips the sprite and completes the level once the
 * sprite is fully opaque.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level009Handle : MonoBehaviour, IPointerClickHandler {
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public Entity handleEntity;
    public LocationController controller;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData) {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(handleEntity))
        {
            TutorialController.Instance.Reset();
            AudioManager.Instance.PlaySound("AxeHit");
            handleEntity.Use();
            GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
        }
        else if(GetComponent<SpriteRenderer>().color.a == 1)
        {
            GetComponent<SpriteRenderer>().flipY = true;
            AudioManager.Instance.PlaySound("Tap");
            controller.CompleteLevel();
            enabled = false;
        }
    }
}

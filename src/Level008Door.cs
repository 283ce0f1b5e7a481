/*
 * Clicking the door with the key selected grows the key, turns it and slides it onto the door, and
 * completes the level when the slide ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using DG.Tweening;

public class Level008Door : MonoBehaviour, IPointerClickHandler 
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
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            TutorialController.Instance.Reset();
            // Disabled at once, so another click during the key's move starts nothing.
            enabled = false;
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, -70), .8f);

            // The key's target is 0.2 right of and 0.2 below this door's world position. Using the
            // key and completing the level both wait for this 0.8 s move to end.
            keyEntity.transform.DOMove(new Vector2(transform.position.x+.2f, transform.position.y-.2f), .8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                controller.CompleteLevel();
            });
        }
    }
}

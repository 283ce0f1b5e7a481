/*
 * Works as a two-step button. Clicking with the hammer selected breaks the glass and shows the red
 * button. Clicking with nothing selected while the button is red turns it green, raises the door
 * and completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using DG.Tweening;

public class Level006Button : MonoBehaviour, IPointerClickHandler 
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public Sprite wholeGlass;
    public Sprite redButton;
    public Sprite greenButton;

    public Entity Hummer;

    public LocationController controller;
    public GameObject door;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(Hummer))
        {
            TutorialController.Instance.Reset();
            AudioManager.Instance.PlaySound("Glass");
            Hummer.Use();
            GetComponent<SpriteRenderer>().sprite = redButton;
        }
        else if (cell == null && GetComponent<SpriteRenderer>().sprite == redButton)
        {
            AudioManager.Instance.PlaySound("Beep");
            GetComponent<SpriteRenderer>().sprite = greenButton;
            // The door starts rising after a 0.5 s delay, and its OnStart plays the shutter sound
            // at that moment. The level completes when the 1 s move ends.
            door.transform.DOLocalMoveY(4f, 1f).OnComplete(() =>
            {
                controller.CompleteLevel();
            }).SetDelay(0.5f).OnStart(() => 
            {
                AudioManager.Instance.PlaySound("OpeningShutters"); 
            });
            enabled = false;
        }
    }
}

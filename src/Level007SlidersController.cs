/*
 * Completes the level when both sliders are held at the top together. It snaps both sliders to
 * their top, raises this object to local y 3.9 and calls CompleteLevel when that rise ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level007SlidersController : MonoBehaviour
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public Level007Slider leftSlider;
    public Level007Slider rightSlider;
    public LocationController controller;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void CheckSliders() 
    {
        if (leftSlider.isTop && rightSlider.isTop)
        {
            // Set while the player is still holding, so each slider's OnEndDrag skips its spring
            // back to the bottom.
            leftSlider.complete = rightSlider.complete = true;
            leftSlider.transform.DOLocalMoveY(leftSlider.topBounce, .3f);
            rightSlider.transform.DOLocalMoveY(rightSlider.topBounce, .3f);
            OpenDoor();
        }
    }

    private void OpenDoor() 
    {
        AudioManager.Instance.PlaySound("OpeningShutters");
        transform.DOLocalMoveY(3.9f, .5f).OnComplete(() => {
            controller.CompleteLevel();
        });
        enabled = false;
    }
}

/*
 * On the right password, disables the button controller's collider, fades out every hidden item
 * and completes the level at once, without waiting for the fades.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Keyboard : Keyboard
{
	public Collider2D btnController;
	public SpriteRenderer[] hiddeItems;

	public override void OnCorrectPassword ()
	{
		btnController.enabled = false;

		for (int i = 0; i < hiddeItems.Length; i++) 
		{
			hiddeItems[i].DOFade (0f, 0.8f);
		}

		controller.CompleteLevel();
		enabled = false;
	}
}

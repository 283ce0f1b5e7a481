/*
 * On a correct password, fades the target sprite out over 0.7 s and completes the level at once,
 * without waiting for the fade.
 */
using UnityEngine;
using DG.Tweening;

public class Level052Keyboard : Keyboard 
{
	// Variables
	public SpriteRenderer target;

	public override void OnCorrectPassword ()
	{
		target.DOFade (0f, 0.7f);
		controller.CompleteLevel ();
	}
}

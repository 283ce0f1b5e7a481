/*
 * On the right password, disables the button controller's collider, raises the door to local y 3.5
 * over a second and completes the level when the lift ends; controller comes from the Keyboard
 * base.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level031Keyboard : Keyboard, IPointerClickHandler 
{
	public Collider2D btnController;
	public Transform door;

	public override void OnCorrectPassword ()
	{
		btnController.enabled = false;
		AudioManager.Instance.PlaySound ("OpeningShutters");
		door.DOLocalMoveY (3.5f, 1f).OnComplete (delegate {
			controller.CompleteLevel();
		});
		enabled = false;
	}
}

/*
 * On the correct password, disables the screen button's collider, raises the door to local Y 4
 * over one second, and then completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level016Keyboard : Keyboard
{
	public Level016Button btnController;
    public Transform door;

	public override void OnCorrectPassword()
	{
        btnController.GetComponent<Collider2D>().enabled = false;
		AudioManager.Instance.PlaySound("OpeningShutters");
		door.DOLocalMoveY(4, 1).OnComplete(() =>
		{
			controller.CompleteLevel();
		});
	}

}

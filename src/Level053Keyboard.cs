/*
 * On a correct password, plays the shutter sound, raises the door to local y 3.7 over 1 s and
 * completes the level when the rise stops.
 */
using UnityEngine;
using DG.Tweening;

public class Level053Keyboard : Keyboard 
{
	public Transform door;

	public override void OnCorrectPassword ()
	{		
		AudioManager.Instance.PlaySound("OpeningShutters");
		door.DOLocalMoveY(3.7f, 1f).OnComplete(() =>
		{
			controller.CompleteLevel ();
		});
		
		this.enabled = false;
	}	   
}

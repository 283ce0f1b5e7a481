/*
 * Rolls a ball by device tilt and dims it while it is in the top band left of x 1.55. When it
 * enters the top band right of 1.55, it freezes the ball, snaps it to the button, raises the door
 * and completes the level once the lift ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level026Ball : MonoBehaviour 
{
	public LocationController controller;
	public Transform door;
	public Transform button;

	void Update () 
	{
		Vector3 dir = new Vector3(Input.acceleration.x * 1.5f, Input.acceleration.y * 1.5f, 0f);
		GetComponent<Rigidbody2D>().AddForce(dir);

		if (transform.localPosition.y > 1.25f) 
		{
			if (transform.localPosition.x < 1.55f) 
			{
				GetComponent<SpriteRenderer>().color =  new Color (1f, 1f, 1f, 0.7f);
			}
		}

		// Below y 1.25 the ball is fully opaque again; the top-right test sits in the else, so it
		// needs y at or above 1.25.
		if (transform.localPosition.y < 1.25f) 
		{
			GetComponent<SpriteRenderer>().color =  new Color (1f, 1f, 1f, 1f);
		}
		else if(transform.localPosition.x > 1.55f)
		{
			GetComponent<SpriteRenderer>().color =  new Color (1f, 1f, 1f, 1f);
			// Disabling the component stops Update, so this branch runs only once.
			enabled = false;
			GetComponent<Rigidbody2D>().isKinematic = true;
			AudioManager.Instance.PlaySound ("Beep");
			transform.DOMove(button.position, 0.3f);
			AudioManager.Instance.PlaySound ("OpeningShutters");

			door.DOLocalMoveY (4f, 1f).OnComplete (delegate {
				controller.CompleteLevel ();
			});
		}
	}
}

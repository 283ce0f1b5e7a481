/*
 * Pushes the ball each frame with device tilt scaled by 1.5. While the shared controller's isUsed
 * is clear, a ball reaching local y ±0.8 sets isUsed and calls CheckBalls once; while isUsed is
 * set, every frame calls CheckBallsPosition to clear it again.
 */
using UnityEngine;

public class Level051Ball : MonoBehaviour 
{	
	[HideInInspector]
	public Level051ButtonsController btnsController;

	private void Update () 
	{		
		Vector3 dir = new Vector3 (Input.acceleration.x, Input.acceleration.y, 0) * 1.5f;
		GetComponent<Rigidbody2D> ().AddForce (dir);
	
		if (!btnsController.isUsed)
		{			
			if (transform.localPosition.y >= 0.8f || transform.localPosition.y <= -0.8f)
			{	
				btnsController.isUsed = true;
				btnsController.CheckBalls ();		
			}		
		}
		else 
		{
			btnsController.CheckBallsPosition ();
		}
	}
}

/*
 * Pushes the ball by device tilt each frame and, once it rises above local y 1.7, tells the door
 * once.
 */
using UnityEngine;

public class Level025Point : MonoBehaviour 
{
	public Level025Door doorController;

	void Update () 
	{
		Vector3 dir = new Vector3 (Input.acceleration.x * 1.5f, Input.acceleration.y * 1.5f, 0f);
		GetComponent<Rigidbody2D> ().AddForce (dir);

		if (transform.localPosition.y > 1.7f) 
		{
			enabled = false;
			doorController.HideField ();
		}
	}
}

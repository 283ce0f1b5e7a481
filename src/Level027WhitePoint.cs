/*
 * Drives a tilt ball puzzle: after a one-second pause the ball gets physics. Touching within 0.2
 * of any red point sends it back to its start with another one-second pause, and reaching within
 * 0.1 of the green point freezes it, raises the door and completes the level. isActive gates
 * Update between these states, and only StartMovePoint turns it back on.
 */
using UnityEngine;
using DG.Tweening;

public class Level027WhitePoint : MonoBehaviour 
{
	public Transform[] redPoints;
	private Vector3 startPos;
	private bool isActive;
	public Transform greenPoint;
	public Transform door;
	public LocationController controller;

	void Start () 
	{
		startPos = transform.position;
		// Keeps the ball still for a second after Start before physics begins.
		Invoke ("StartMovePoint", 1f);
	}

	void Update () 
	{
		if (isActive) 
		{
			Vector3 dir = new Vector3(Input.acceleration.x * 1.5f, Input.acceleration.y * 1.5f, 0f);
			GetComponent<Rigidbody2D>().AddForce(dir);

			for (int i = 0; i < redPoints.Length; i++) 
			{
				if(Vector2.Distance(redPoints[i].position, transform.position) < 0.2f)
				{
					isActive = false;
					GetComponent<Rigidbody2D>().isKinematic = true;
					// A kinematic body keeps its velocity; cleared, the ball waits at its start.
					GetComponent<Rigidbody2D>().velocity = Vector2.zero;
					AudioManager.Instance.PlaySound ("Error");
					transform.position = startPos;
					Invoke ("StartMovePoint", 1f);
					// Only the first red hit in a frame is handled; the green check below still
					// runs this frame, now against the reset start position.
					break;
				}
			}

			if (Vector2.Distance (greenPoint.position, transform.position) < 0.1f) 
			{
				GetComponent<Rigidbody2D>().isKinematic = true;
				enabled = false;
				AudioManager.Instance.PlaySound ("Accept");
				AudioManager.Instance.PlaySound ("OpeningShutters");
				door.DOLocalMoveY (3.9f, 1f).OnComplete (delegate {
					controller.CompleteLevel ();
				});
			}
		}
	}

	void StartMovePoint()
	{
		isActive = true;
		GetComponent<Rigidbody2D>().isKinematic = false;
	}
}

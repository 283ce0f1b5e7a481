/*
 * Runs a four-step tilt sequence for two balls. Each time a ball hits an end of its track,
 * CheckBalls tests both balls' local y against the current step, advancing valueState on a match
 * and resetting it to 0 on a miss. The isUsed flag, set by the balls, makes each end hit count
 * once, and CheckBallsPosition clears it when both balls are back near the middle. When step 3
 * matches, the balls freeze, the door rises and the level completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level051ButtonsController : MonoBehaviour 
{
	public int valueState;
	public Transform leftBall;
	public Transform rightBall;
	public Transform door;
	public bool isUsed = false;
	public LocationController controller;

	private void Awake ()
	{
		// Awake wires both balls to this instance before any Update runs, so the balls can read
		// btnsController from their first frame.
		leftBall.GetComponent<Level051Ball> ().btnsController = this;
		rightBall.GetComponent<Level051Ball> ().btnsController = this;
	}

	public void CheckBalls ()
	{
		// The steps in order are: 0 both up (≥0.75), 1 left down with right not down, 2 left not
		// up with right up, 3 both down.
		switch (valueState)
		{
			case 0:				
				if (leftBall.localPosition.y >= 0.75f && rightBall.localPosition.y >= 0.75f)
				{		
					AudioManager.Instance.PlaySound("Beep");
					valueState ++;
				}
				else
				{
					AudioManager.Instance.PlaySound("Error");
					valueState = 0;
				}
				break;

			case 1:
				if (leftBall.localPosition.y <= -0.75f && rightBall.localPosition.y > -0.7f)
				{
					AudioManager.Instance.PlaySound("Beep");
					valueState ++;
				}
				else
				{
					AudioManager.Instance.PlaySound("Error");
					valueState = 0;
				}
				break;

			case 2:
				if (leftBall.localPosition.y < 0.7f && rightBall.localPosition.y >= 0.75f)
				{
					AudioManager.Instance.PlaySound("Beep");
					valueState ++;
				}
				else
				{
					AudioManager.Instance.PlaySound("Error");
					valueState = 0;
				}
				break;

			case 3:
				if (leftBall.localPosition.y <= -0.75f && rightBall.localPosition.y <= -0.75f)
				{
					AudioManager.Instance.PlaySound("Beep");
					leftBall.GetComponent<Rigidbody2D>().isKinematic = true;
					rightBall.GetComponent<Rigidbody2D>().isKinematic = true;
					// The door waits 0.6 s, rises for 1 s, and completes the level when the rise
					// ends.
					door.DOLocalMoveY(3.5f, 1f).SetDelay(0.6f).OnStart(() => 
					{
						AudioManager.Instance.PlaySound ("OpeningShutters");
					}).OnComplete(() => 
					{
						controller.CompleteLevel();	
					});

					// Disabling both balls stops their Update, so no further checks fire.
					leftBall.GetComponent<Level051Ball>().enabled = false;
					rightBall.GetComponent<Level051Ball>().enabled = false;
					this.enabled = false;
				}
				else
				{
					AudioManager.Instance.PlaySound("Error");
					valueState = 0;
				}
				break;
		}
	}

	public void CheckBallsPosition ()
	{
		// Both balls must be strictly within ±0.65, which is inside the 0.8 trigger, so a ball
		// resting at an end cannot count twice.
		if (leftBall.localPosition.y < 0.65f && rightBall.localPosition.y < 0.65f &&
		    leftBall.localPosition.y > -0.65f && rightBall.localPosition.y > -0.65f)
		{
			isUsed = false;
		}
	}
}

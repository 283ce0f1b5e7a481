/*
 * Waits for the phone to be tilted right, with acceleration x at least 0.4, for more than 0.1 s.
 * It then slides this object to local x -1 and enables its collider when the slide ends. A tilt
 * that lapses for more than 0.5 s resets the timer, and active makes the slide start only once.
 */
using UnityEngine;
using DG.Tweening;

public class Level032TillPhone : MonoBehaviour 
{
	float elapsedTime = 0.0f;
	float elapsedResetTime = 0.0f;

	Vector3 currentAcceleration = Vector3.zero;
	float timeToTilt = 0.1f;
	bool active;

	void Start () 
	{
		currentAcceleration = Input.acceleration;
		active = true;
	}

	void OnTillComplete ()
	{
		AudioManager.Instance.PlaySound ("DragWood");
		transform.DOLocalMoveX (-1f, 1.2f).OnComplete (delegate {
			GetComponent<Collider2D>().enabled = true;
		});
	}

	void Update () 
	{
		if (active) 
		{
			float angle = Vector3.Angle (currentAcceleration, Input.acceleration);

			if(currentAcceleration.Equals(Input.acceleration))
			{
				angle = 0;
			}

			if (Input.acceleration.x >= 0.4f) 
			{
				elapsedResetTime = 0f;
				elapsedTime += Time.deltaTime;
				if (elapsedTime > timeToTilt)
				{
					active = false;
					OnTillComplete ();
				} 
			}

			else 
			{
				// Short dips under 0.4 keep the tilt time; only more than 0.5 s away clears both
				// timers.
				elapsedResetTime += Time.deltaTime;
				if(elapsedResetTime > 0.5f)
				{
					elapsedTime = 0f;
					elapsedResetTime = 0f;
				}
			}
		}
	}
}

/*
 * Detects a left tilt of the device. While active, each frame with acceleration x at or below -0.4
 * adds to a timer, and once that timer passes 0.1 s the component deactivates, slides to local x 0
 * and then enables the hole collider. Frames above the threshold feed a reset timer that clears
 * both timers after 0.5 s.
 */
using UnityEngine;
using DG.Tweening;
using System;

public class Level054TillPhone : MonoBehaviour
{
	/// <summary>
	/// Level054ShakePhone reads this flag to decide whether to parent its object under this one.
	/// </summary>
	public bool active;
	public Collider2D hole;

	private float elapsedTime;
	private float elapsedResetTime;
	private Vector3 currentAcceleration = Vector3.zero;
    private float timeToTilt = 0.1f;

	// Use this for initialization
	private void Start ()
	{
		currentAcceleration = Input.acceleration;
		active = true;
	}

	private void OnTillComplete ()
	{
		AudioManager.Instance.PlaySound("DragWood");
		transform.DOLocalMoveX (0, 0.7f).OnComplete (() => 
		{
			hole.enabled = true;
		});
	}

	private void Update () 
	{
		if (active)
		{
            float angle = Vector3.Angle(currentAcceleration, Input.acceleration);
			if (currentAcceleration.Equals (Input.acceleration))
			{
				angle = 0;
			}

            if (Input.acceleration.x <= -0.4f)
            {
                elapsedResetTime = 0f;
				elapsedTime += Time.deltaTime;
                if (elapsedTime > timeToTilt)
                {
                    active = false;
                    OnTillComplete();
                }
            }
            else
            {
				// Short level spells do not lose progress. For example, tilting 0.06 s, levelling
				// 0.3 s, then tilting 0.05 s more reaches 0.11 s and triggers, because a reset
				// needs more than 0.5 s level.
				elapsedResetTime += Time.deltaTime;
                if (elapsedResetTime > 0.5f)
                {
                    elapsedTime = 0f;
                    elapsedResetTime = 0f;
                }
            }
		}
	}
}

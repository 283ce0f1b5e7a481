/*
 * Detects a sustained leftward tilt of the device, then slides this object to local x 0 and
 * enables its collider when the move ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level006TillPhone : MonoBehaviour
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	private float elapsedTime;
    private float elapsedResetTime;
    private bool active;
    private Vector3 currentAcceleration = Vector3.zero;
	private float timeToTilt = 0.1f;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
	private void Start()
    {
        currentAcceleration = Input.acceleration;
        active = true;
    }
	private void OnTillComplete()
    {
        AudioManager.Instance.PlaySound("DragWood");
        transform.DOLocalMoveX(0, 1).OnComplete(() =>
        {
            GetComponent<Collider2D>().enabled = true;
        });
    }

	void Update()
    {
		if (active)
		{
            // The tilt needs x at or below -0.4 for more than 0.1 s in total. Lapses up to 0.5 s
            // keep the time gathered so far, but a longer lapse resets both timers. For example,
            // 0.06 s tilted, 0.3 s level and 0.06 s tilted add up to 0.12 s and fire.
            if (Input.acceleration.x <= -0.4f)
            {
                elapsedResetTime = 0f;
                elapsedTime += Time.deltaTime;

                if(elapsedTime > timeToTilt) {
                    active = false;
                    OnTillComplete();
                }
            }
            else
            {
                elapsedResetTime += Time.deltaTime;
                if(elapsedResetTime > 0.5f){
                    elapsedTime = 0f;
                    elapsedResetTime = 0f;
                }
            }
        }
    }
}

/*
 * A box that opens once the lock is solved and then waits for the device to be tilted. Clicks are
 * ignored until locker.complete is set. After that, the door sprite fades in, and when the fade
 * finishes, active lets Update watch the accelerometer. A held tilt rolls the ball out, enables
 * the ball's collider and starts its bob through Level056Ball.Moving.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level056Box : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer openDoor;
    public Transform ball;
    public Level056Lock locker;

    /// <summary>
    /// Baseline reading taken in Start, used only for the angle comparison in Update.
    /// </summary>
    private Vector3 currentAcceleration = Vector3.zero;
    private float elapsedTime, elapsedResetTime;
    private bool active;
    /// <summary>
    /// Seconds of tilt needed before the ball moves; short gaps in the tilt do not reset this
    /// progress.
    /// </summary>
    private float timeToTilt = 0.1f;

    private void Start()
    {
        currentAcceleration = Input.acceleration;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (locker.complete)
        {
            openDoor.DOFade(1, 0.5f).OnComplete(delegate
            {
                active = true;
            });

            // Disabled at once so further clicks during the fade cannot replay the sound or
            // restart the fade.
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("CreakMetal");
        }
    }

    void OnTillComplete()
    {
        AudioManager.Instance.PlaySound("Steam");
        ball.DOLocalMoveX(-0.8f, 1.5f).OnComplete(delegate
        {
            ball.GetComponent<Collider2D>().enabled = true;
            ball.GetComponent<Level056Ball>().Moving();
        });
    }

    /// <summary>
    /// Requires x acceleration at or below -0.4 for more than timeToTilt seconds; brief gaps under
    /// 0.5 s do not reset the progress.
    /// </summary>
    private void Update()
    {
        if (active)
        {
            // angle is computed but no later step reads it.
            float angle = Vector3.Angle(currentAcceleration, Input.acceleration);//angle between shake

            if (currentAcceleration.Equals(Input.acceleration))
            {
                angle = 0;
            }

            if (Input.acceleration.x <= -0.4f)
            {
                elapsedResetTime = 0;
                elapsedTime += Time.deltaTime;

                if (elapsedTime > timeToTilt)
                {
                    // Cleared before OnTillComplete so the ball tween starts only once even if the
                    // tilt continues. At 60 fps, seven tilted frames (about 0.117 s) pass the 0.1
                    // s threshold.
                    active = false;
                    OnTillComplete();
                }
            }
            else
            {
                elapsedResetTime += Time.deltaTime;

                // If the device stays above -0.4 for more than 0.5 s, the tilt time gathered so
                // far is thrown away.
                if (elapsedResetTime > 0.5f)
                {
                    elapsedTime = 0;
                    elapsedResetTime = 0;
                }
            }
        }
    }
}

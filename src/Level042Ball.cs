/*
 * Moves a glass ball by phone tilt. Each physics step pushes it sideways by the accelerometer's x
 * and keeps the shadow under it. While the fan is on and the ball is inside the fan's column, the
 * step lifts it, and its height is capped at 3. If the ball then falls below -1.3, it shatters.
 * Physics stop, the broken ball and the key fade in, the key becomes clickable and the door
 * collider turns on.
 */
using DG.Tweening;
using UnityEngine;

public class Level042Ball : MonoBehaviour
{
    public Transform shadow;
    public Level042Button fanPowerButton;
    public SpriteRenderer brokenBall;
    public SpriteRenderer key;
    public Collider2D door;

    private Rigidbody2D ball;
    private float heigth;
    private bool isCrash;

    private void Start()
    {
        ball = GetComponent<Rigidbody2D>();
    }

    private void FixedUpdate()
    {
        if (!isCrash)
        {
            float h = Input.acceleration.x;

            GetComponent<Rigidbody2D>().AddForce(new Vector2(h * 1.5f, 0));

            shadow.transform.localPosition = new Vector3(transform.localPosition.x, shadow.transform.localPosition.y, shadow.transform.localPosition.z);

            if (fanPowerButton.fanPowerState == 1 && transform.localPosition.x < 0.4f && transform.localPosition.x > -0.2f && transform.localPosition.y < 3f)
            {
                GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 9.9f));

                heigth = 0;
            }
            else if (heigth == 0)
            {
                // Records the height where the lift stopped, so a fall shatters the ball only
                // after it was lifted above 1.
                heigth = transform.localPosition.y;
            }

            if (transform.localPosition.y > 3f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, 3f, transform.localPosition.z);
            }

            if (transform.localPosition.y < -1.3 && heigth > 1)
            {
                isCrash = true;
                GetComponent<Rigidbody2D>().isKinematic = true;
                transform.localEulerAngles = Vector3.zero;

                AudioManager.Instance.PlaySound("Glass");

                GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
                brokenBall.DOFade(1, 0.5f);
                key.DOFade(1, 0.5f).OnComplete(() =>
                {
                    key.GetComponent<Collider2D>().enabled = true;
                });
                door.enabled = true;
            }
        }
    }
}

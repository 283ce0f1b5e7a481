/*
 * Lets the player drag the ball into place and throw it at targets. Letting go of the ball ends
 * dragging and starts the power bar pulsing. The next press freezes the bar and takes launch speed
 * from its height. Update then flies the ball along a projectile path at a fixed angle until it
 * hits an intact target, drops below the floor or goes too far. When every target is broken the
 * level completes; otherwise the ball resets.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level040Ball : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    private Vector3 startPos;
    private float g = 9.81f;
    private bool isShot;

    public Level040Power powerController;
    public Level040Target[] targets;
    public Transform powerWrapper;
    public LocationController controller;

    /// <summary>
    /// True while the ball can be dragged; false while it waits for the power press or is in
    /// flight.
    /// </summary>
    public bool IsMove { get; private set; }

    private float power;
    private float time;
    private float angle;
    private float deltaY;
    private float posX;
    private float height;
    private Vector3 positionScale;

    private void Start()
    {
        startPos = transform.localPosition;
        IsMove = true;
        angle = 1.2217305f;
        positionScale = new Vector3(1f, 1f, 1f);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!IsMove)
        {
            GetComponent<Collider2D>().enabled = false;
            powerController.transform.DOKill();
            // A full bar, scale y 1, gives power 7; scale 0.5 gives 3.5.
            power = powerController.transform.localScale.y * 7f;
            height = transform.localPosition.y;
            time = deltaY = posX = 0;
            Throw(power);
        }

        AudioManager.Instance.PlaySound("Tap");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (IsMove)
        {
            IsMove = false;
            powerController.MovePowerLine();
            AudioManager.Instance.PlaySound("Tap");
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (IsMove)
        {
            var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            transform.position = new Vector3(mousePos.x, mousePos.y, -2.9f);
        }
    }

    void Update()
    {
        if (isShot)
        {
            time += Time.deltaTime;

            // Height gain is v·t·sin(a) − g·t²/2 and forward distance is v·t·cos(a); the forward
            // distance is applied to local z.
            deltaY = power * time * Mathf.Sin(angle) - g * Mathf.Pow(time, 2) / 2;
            posX = power * time * Mathf.Cos(angle);

            if (posX <= 0.9f)
            {
                // The ball shrinks with distance while posX is at most 0.9; for example, posX 0.6
                // gives scale 0.5. Beyond 0.9 the scale stays at its last value, about 0.25.
                positionScale.x = positionScale.y = 1 - posX / 1.2f;
            }

            Vector3 movePos = transform.localPosition;
            movePos.y = height + deltaY;
            movePos.z = (-2.9f) + posX;
            transform.localPosition = movePos;

            for (int i = 0; i < targets.Length; i++)
            {
                // A hit needs the ball within 0.3 units in 3D and within 0.1 in x and y alone.
                if (Vector3.Distance(targets[i].transform.position, transform.position) <= 0.3f && (Vector2.Distance(targets[i].transform.position, transform.position) <= 0.1) && !targets[i].IsCrash)
                {
                    targets[i].HitTarget();
                    transform.position = targets[i].transform.position;
                    isShot = false;
                    CheckTargets();
                }
            }

            // The floor rises with depth: at local z -2.9 it is -1.58, and at z 0 it is -1.
            float bottom = -1 + (transform.localPosition.z / 5);

            if (transform.localPosition.y < bottom || posX >= 2.8f)
            {
                isShot = false;

                AudioManager.Instance.PlaySound("Blow");

                ResetBall();
            }

            transform.localScale = positionScale;
        }
    }

    private void Throw(float power)
    {
        isShot = true;
    }

    void CheckTargets()
    {
        for (int i = 0; i < targets.Length; i++)
        {
            if (!targets[i].IsCrash)
            {
                // Any intact target sends the ball back; the last index is reached only when every
                // target is broken.
                ResetBall();
                break;
            }
            else if (i == (targets.Length - 1))
            {
                powerWrapper.DOLocalMoveX(3, 0.5f);
                GetComponent<SpriteRenderer>().DOFade(0, 0.5f).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                    controller.CompleteLevel();
                });
            }
        }
    }

    private void ResetBall()
    {
        // After a 1-second pause the bar empties and the ball fades out. It then returns to its
        // start at full scale, fades in and becomes draggable again.
        powerController.transform.DOScaleY(0, 0.3f).SetDelay(1);
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).SetDelay(1).OnComplete(() =>
        {
            transform.localPosition = startPos;
            transform.localScale = positionScale = Vector3.one;
            GetComponent<SpriteRenderer>().DOFade(1, 0.5f).SetDelay(0.5f).OnComplete(() =>
            {
                IsMove = true;
                GetComponent<Collider2D>().enabled = true;
            });
        });
    }
}

/*
 * A shake of the device sets off a short scene. This object fades out, and a paint drop appears
 * and travels to a fixed local point. As the drop vanishes, the blue car is swapped for the green
 * one and paint appears on the floor. The handler is attached in Start before Activate, so the
 * first frame that passes the check already has a handler.
 */
using UnityEngine;
using DG.Tweening;

public class Level071ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    public SpriteRenderer dropPaint;
    public SpriteRenderer paintOnFloor;
    public SpriteRenderer blueCar;
    public SpriteRenderer greenCar;
    bool active;

    private void Start()
    {
        onShakeComplete += delegate
        {
            GetComponent<SpriteRenderer>().DOFade(0f, .3f);
            dropPaint.DOFade(1f, .2f);

            dropPaint.transform.DOLocalMove(new Vector3(1.5f, -1f, -0.02f), 1f).OnStart(delegate
            {
                // The 0.7 s delay begins together with the 1 s move, so the swap happens 0.7 s
                // into the drop's flight.
                dropPaint.DOFade(0f, .2f).SetDelay(.7f).OnStart(delegate
                {
                    AudioManager.Instance.PlaySound("Blow");
                    blueCar.DOFade(0f, .3f);
                    greenCar.DOFade(1f, .2f);
                    paintOnFloor.DOFade(1f, .3f);
                });
            });
     
            this.enabled = false;
        };

        Activate();
    }

    public void Activate()
    {
        active = true;
    }

    private void Update()
    {
        if (active)
        {
            double requiredAcceleration = 2;
            float x = Input.acceleration.x, y = Input.acceleration.y, z = Input.acceleration.z;
            double inputAcceleration = Mathf.Sqrt((x * x) + (y * y) + (z * z));

            if (inputAcceleration >= requiredAcceleration)
            {
                active = false;
                onShakeComplete.Invoke();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

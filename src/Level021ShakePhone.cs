/*
 * Waits for a shake of the device. Start subscribes a handler that fades this sprite out, fades
 * the closed box in, and enables the box's collider once that fade ends, then turns polling on.
 * Update reads the accelerometer each frame and fires the event.
 */
using DG.Tweening;
using UnityEngine;

//Shake phone and start boix game.
public class Level021ShakePhone : MonoBehaviour
{
    public bool active;

    public SpriteRenderer closedBox;

    //Delegate & event for a completed shake.
    public delegate void OnShakedHandler();

    public event OnShakedHandler onShakeComplete;

    private void Start()
    {
        onShakeComplete += () =>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
            closedBox.DOFade(1, 0.5f).OnComplete(delegate
            {
                closedBox.GetComponent<Collider2D>().enabled = true;
            });
            enabled = false;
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
            double shakeThreshold = 2;

            Vector3 v = Input.acceleration;

            float x = v.x;
            float y = v.y;
            float z = v.z;

            // This is the magnitude of the acceleration in g; a phone at rest reads about 1, so
            // reaching 2 needs a sharp shake.
            float acceleration = Mathf.Sqrt(x * x + y * y + z * z);

            if (acceleration >= shakeThreshold)
            {
                // active is cleared before the event fires, so one shake triggers the handler only
                // once.
                active = false;
                //Fire the shake event.
                onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

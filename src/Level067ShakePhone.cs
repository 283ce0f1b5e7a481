/*
 * Waits for a device shake, then returns the object to zero rotation and a fixed local position,
 * plays a sound and enables its collider. Start subscribes that reaction and turns on detection.
 * Update compares the accelerometer magnitude against 2 g each frame.
 */
using DG.Tweening;
using UnityEngine;

public class Level067ShakePhone : MonoBehaviour
{
    bool active;

    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    void Start()
    {
        onShakeComplete += delegate { transform.DORotate(Vector3.zero, 0.7f).OnStart(delegate { transform.DOLocalMove(new Vector3(1.5f, -0.71f, -0.01f), 0.7f); }).OnComplete(delegate { AudioManager.Instance.PlaySound("Blow"); GetComponent<Collider2D>().enabled = true; }); enabled = false; };   
        Activate();
    }

    public void Activate()
    {
        active = true;
    }

    void Update()
    {
        if (active)
        {
            double Threshold = 2f; //The minimum acceleration to be considered a shake
            Vector3 Accel = Input.acceleration;
            float X = Accel.x, 
                  Y = Accel.y, 
                  Z = Accel.z;
            // A phone at rest reads about 1 g, so this needs a jolt: acceleration (1.5, 1.5, 0)
            // gives about 2.12 and triggers.
            float Magnitude = Mathf.Sqrt(X * X + Y * Y + Z * Z);

            if (Magnitude >= Threshold)
            {
                // Cleared before invoking, so the event fires only once.
                active = false;
                onShakeComplete.Invoke();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

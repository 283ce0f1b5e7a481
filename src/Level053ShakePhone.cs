/*
 * Watches the accelerometer each frame while active and treats the device as shaken once the
 * acceleration vector's length reaches 2. It then fires onShakeComplete once. The handler
 * subscribed in Start swaps in the keyInventary sprite, tilts the object to -55 degrees, drops it
 * to local y -1.05 and enables its collider when it lands.
 */
using UnityEngine;
using DG.Tweening;

public class Level053ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    private bool active;
    public Sprite keyInventary;

    // Use this for initialization
    void Start()
    {
        onShakeComplete += OnShakeCompleteCallback;
        Activate();
    }

    public void Activate()
    {
        active = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(active)
        {
            // Input.acceleration is in units of g, so a device at rest reads about 1, and only a
            // shake that pushes the length to 2 or more triggers.
            double shakeForce = 2;
			Vector3 acc = Input.acceleration;
			float x = acc.x;float y = acc.y;float z = acc.z;
			float magnitude = Mathf.Sqrt(x * x + y * y + z * z);

            if (magnitude >= shakeForce)
            {
                // active is cleared before the event fires, so the shake triggers only once.
                active = false;
                onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }

    private void OnShakeCompleteCallback()
    {
        GetComponent<SpriteRenderer>().sprite = keyInventary;

        transform.DOLocalRotate (new Vector3(0f, 0f, -55f), 0.6f);
        transform.DOLocalMoveY (-1.05f, 0.7f).OnComplete (() => 
        {
            AudioManager.Instance.PlaySound("Blow");
            GetComponent<Collider2D>().enabled = true;
        });

        this.enabled = false;
    }
}

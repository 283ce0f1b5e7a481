/*
 * Waits for a shake of the device, then fades in cover, backet and footPart. footPart becomes
 * clickable only once its own fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level070ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    public SpriteRenderer cover;
    public SpriteRenderer backet;
    public SpriteRenderer footPart;
    bool active;

    private void Start()
    {
        onShakeComplete += delegate
        {
            cover.DOFade(1f, .5f);
            backet.DOFade(1f, .5f);
            footPart.DOFade(1f, .5f).OnComplete(delegate
            {
                footPart.GetComponent<Collider2D>().enabled = true;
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

            // Input.acceleration is in units of g, so a device lying still reads about 1, and a
            // magnitude of 2 needs a firm shake. active is cleared before the event fires, so the
            // event runs only once.
            if (inputAcceleration >= requiredAcceleration)
            {
                active = false;
                onShakeComplete.Invoke();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

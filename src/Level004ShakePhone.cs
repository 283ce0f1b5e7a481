/*
 * Waits for a device shake and then plays a reveal sequence. The phone sprite goes back to full
 * color, straight rotation, unit scale and a fixed local spot. After that, dust and a sound play,
 * and a key fades in and becomes clickable. Start subscribes the sequence to onShakeComplete
 * before calling Activate, so the first qualifying frame in Update already finds a handler.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Level004ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();

	// CONSTANTs
    // STATIC memmbers

    // MEMMBERs
    public event OnShakedHandler onShakeComplete;
    public bool active;

    public SpriteRenderer milkBottle;
    public SpriteRenderer key;
    public ParticleSystem dust;

    // CONSTRUCTORs/DESTRUCTOR
    private void Start()
    {
        onShakeComplete += () =>
        {
            TutorialController.Instance.Reset();
            GetComponent<SpriteRenderer>().DOFade(1f, 0.2f);
            milkBottle.DOFade(0, 0.3f).OnComplete(() =>
            {
                GetComponent<SpriteRenderer>().DOColor(new Color(1, 1, 1), 0.5f);
                transform.DORotate(Vector3.zero, 0.5f);
                transform.DOScale(Vector3.one, 0.5f);
                transform.DOLocalMove(new Vector3(1.2f, -0.3f, -0.2f), 1f).OnComplete(() =>
                {
                    dust.Play();
                    AudioManager.Instance.PlaySound("Blow");
                    key.DOFade(1, 0.3f);
                    key.transform.DOLocalMove(new Vector2(-0.6f, -0.6f), 0.4f).OnComplete(() =>
                    {
                        key.GetComponent<Collider2D>().enabled = true;
                    });
                });
            });
            // Disables this component, so Update stops polling the accelerometer.
            enabled = false;
        };

        Activate();
        TutorialController.Instance.Shake();
    }

    // METHODs
    public void Activate()
    {
        active = true;
    }

    void Update()
    {
        if (active)
        {
            double shakingForceAmount = 2;
            var acceleration = Input.acceleration;
            float accelerationX = acceleration.x;
            float accelerationY = acceleration.y;
            float accelerationZ = acceleration.z;
            // Input.acceleration is in units of gravity, so a resting device reads about 1 and the
            // threshold of 2 needs a jolt of about twice gravity. For example, (0, -1, 0) gives 1,
            // while (1.5, -1.5, 0) gives about 2.12 and fires.
            var accelerationSquareRoot = Mathf.Sqrt(accelerationX * accelerationX + accelerationY * accelerationY + accelerationZ * accelerationZ);
            if (accelerationSquareRoot >= shakingForceAmount)
            {
                // Cleared before the event is raised so one shake fires once; only Activate sets
                // it again.
                active = false;
                if (onShakeComplete != null) onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

/*
 * A shake knocks this object aside: it slides to a fixed local point and fades out. As that fade
 * starts, boxOnFloor, cuter and knife fade in. Their colliders are enabled only after the knife's
 * fade ends, so neither can be tapped while still invisible.
 */
using UnityEngine;
using DG.Tweening;

public class Level072ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    public SpriteRenderer knife;
    public SpriteRenderer cuter;
    public SpriteRenderer boxOnFloor;
    bool active;

    private void Start()
    {
        onShakeComplete += delegate
        {
            transform.DOLocalMove(new Vector3(-0.5f, -0.5f, -0.02f), .7f);
            GetComponent<SpriteRenderer>().DOFade(0f, .3f).SetDelay(.2f).OnStart(delegate
            {
                AudioManager.Instance.PlaySound("Blow");
                boxOnFloor.DOFade(1f, .4f);
                cuter.DOFade(1f, .4f);
                knife.DOFade(1f, .4f).OnComplete(delegate
                {
                    cuter.GetComponent<Collider2D>().enabled = true;
                    knife.GetComponent<Collider2D>().enabled = true;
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
            // A magnitude of 2 g is about twice what gravity alone gives a still device, so only a
            // real shake passes. active is cleared first, so the event fires only once.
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

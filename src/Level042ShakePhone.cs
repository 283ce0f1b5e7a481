/*
 * Detects a shake. While active, Update measures the length of the accelerometer vector, and once
 * it reaches 2 it stops checking, raises onShakeComplete and plays a sound. The handler added in
 * Start fades in the right cover, then enables this object's collider, and disables the component.
 */
using DG.Tweening;
using UnityEngine;

public class Level042ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    private bool active;
    public SpriteRenderer rightCover;

    void Start()
    {
        onShakeComplete += () =>
        {
            rightCover.DOFade(1, 0.5f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Blow");
                GetComponent<Collider2D>().enabled = true;
            });

            enabled = false;
        };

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
            double threshhold = 2.0;
            float accelX = Input.acceleration.x;
            float accelY = Input.acceleration.y;
            float accelZ = Input.acceleration.z;

            // At rest the reading is about 1 from gravity, so reaching 2 takes a sharp movement.
            float force = Mathf.Sqrt(accelX * accelX + accelY * accelY + accelZ * accelZ);

            if (force >= threshhold)
            {
                active = false;
                onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

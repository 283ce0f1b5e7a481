/*
 * Waits for a device shake, then drops this object and fades the board on the floor in.
 * Level062Crack likewise waits for its boardOnFloor to reach full alpha.
 */
using DG.Tweening;
using UnityEngine;

public class Level062ShakePhone : MonoBehaviour
{
    public delegate void OnShakedHandler();
    public event OnShakedHandler onShakeComplete;

    private bool active;

    public SpriteRenderer boardOnFloor;

    private void Start()
    {
        // The handler is subscribed before Activate, so a handler is in place by the time Update
        // can raise the event.
        onShakeComplete += () => 
        {
            transform.DOLocalMoveY(0, 0.4f);
            boardOnFloor.DOFade(1, 0.4f).SetDelay(0.3f).OnStart(()=> 
            {
                AudioManager.Instance.PlaySound("Blow");
                GetComponent<SpriteRenderer>().DOFade(0, 0.4f);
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
        if(active)
        {
            // Input.acceleration is in g, so a device at rest reads about 1. A reading of (0.3,
            // -1.8, 0.9) gives sqrt(4.14) ≈ 2.03 and counts as a shake.
            double shake_intensity = 2.0f;
            Vector3 acceleration = Input.acceleration;
            float X = acceleration.x;
            float Y = acceleration.y;
            float Z = acceleration.z;

            float total_acceleration = Mathf.Sqrt(X * X + Y * Y + Z * Z);

            if (total_acceleration >= shake_intensity)
            {
                // The flag is cleared before the event is raised, so the event fires once.
                active = false;
                onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

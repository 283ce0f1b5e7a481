/*
 * Waits for a shake whose acceleration length reaches 2 and then fires onShakeComplete once. The
 * handler added in Start swaps in the head sprite and drops the object to local y -0.54. On
 * landing, it parents the object under bag if the bag's Level054TillPhone is still active, then
 * enables the collider.
 */
using UnityEngine;
using DG.Tweening;

public class Level054ShakePhone : MonoBehaviour
{
	public delegate void OnShakedHandler();
	public event OnShakedHandler onShakeComplete;

	private bool active;
	public Sprite headSprite;
	public Transform bag;

    // Use this for initialization
    void Start()
    {
		onShakeComplete += () =>
		{
			GetComponent<SpriteRenderer> ().sprite = headSprite;
			transform.DOLocalMoveY (-0.54f, 0.8f).OnComplete (() => 
			{
				AudioManager.Instance.PlaySound("Blow");
				// While the tilt has not finished, the object becomes a child of bag, so the bag's
				// later DOLocalMoveX carries it along.
				if (bag.GetComponent<Level054TillPhone>().active == true)
					transform.parent = bag;
				
				GetComponent<Collider2D>().enabled = true;
			});

			// Disabling the component only stops Update, and active is already false; the drop
			// tween and its completion still run.
			this.enabled = false;
		};

		Activate ();
    }

    public void Activate()
    {
        active = true;
    }

    // Update is called once per frame
    void Update()
    {
		if (active)
		{            
            double shakeForce = 2;
			Vector3 acc = Input.acceleration;
			float x = acc.x;float y = acc.y;float z = acc.z;
			float magnitude = Mathf.Sqrt(x * x + y * y + z * z);

            if (magnitude >= shakeForce)
            {
				active = false;
				onShakeComplete ();
				AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

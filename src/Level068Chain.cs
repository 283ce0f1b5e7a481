/*
 * Runs the chain-and-weight safe puzzle. Clicking with the chain item selected shows the chain and
 * marks it active, which Level068Weight requires before the weight can hang on it. Once the weight
 * sprite is fully opaque, Update tilts the chain with the device and measures its angular speed.
 * Swinging the weight near the safe faster than 100 degrees a second opens the safe and enables
 * the key's collider.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level068Chain : MonoBehaviour, IPointerClickHandler
{
    public bool isActive;

    public Entity chainEntity;
    public SpriteRenderer chain;
    public SpriteRenderer closedSafeDoor;
    public SpriteRenderer openedSafeDoor;
    public Transform weight;
    public Transform safe;
    public Collider2D keyEntity;

    float speed;
    float time;
    float preAngle;
    bool isEndRotate;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(chainEntity))
        {
            AudioManager.Instance.PlaySound("Tap");
            chainEntity.Use();
            chain.GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
            GetComponent<Collider2D>().enabled = false;
            isActive = true;
        }
    }

    void Update()
    {
        if (!isEndRotate)
        {
            // An exact alpha of 1 is reached only when the weight's fade-in has finished.
            if (weight.GetComponent<SpriteRenderer>().color.a == 1)
            {
                // Device tilt maps straight to angle: an acceleration.x of 0.5 sets 20 degrees.
                transform.eulerAngles = new Vector3(0, 0, Input.acceleration.x * 40);
                time -= Time.deltaTime;
                if (time <= 0)
                {
                    // preAngle is resampled every 0.1 s. The speed is the shortest degree change
                    // since the sample divided by 0.1, so 12 degrees gives 120 per second, across 0
                    // too.
                    time = 0.1f;
                    preAngle = transform.eulerAngles.z;
                }
                speed = Mathf.Abs(Mathf.DeltaAngle(preAngle, transform.eulerAngles.z)) / 0.1f;
                // Both conditions must hold together: the weight within 0.5 units of the safe and
                // a swing faster than 100 degrees per second.
                if (Vector2.Distance(weight.position, safe.position) < 0.5f && speed > 100)
                {
                    isEndRotate = true;
                    AudioManager.Instance.PlaySound("Blow");
                    // Eases the chain back to rest while the safe opens.
                    transform.DORotate(Vector3.zero, 1).SetEase(Ease.OutExpo);
                    OpenSafe();
                    enabled = false;
                }
            }
        }
    }

    void OpenSafe()
    {
        closedSafeDoor.DOFade(0, 0.5f);
        openedSafeDoor.DOFade(1, 0.5f).OnComplete(delegate { keyEntity.enabled = true; });
    }
}

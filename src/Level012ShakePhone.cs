/*
 * Detects a shake of the device from the accelerometer and plays the box-falling sequence once.
 * Start attaches the sequence to onShakeComplete and sets active. Update then measures the
 * magnitude of the acceleration vector each frame, and at 2 or more it clears active and raises
 * the event.
 */
using UnityEngine;
using DG.Tweening;

public class Level012ShakePhone : MonoBehaviour
{
    //Компонент активен
    public bool active;
    //Ящик
    public GameObject box;
    //Ящик паданиц
    public GameObject dropedBox;
    //Карта
    public GameObject card;
    //Делегат с событием
    public delegate void OnShakedHandler();
    //Событие
    public event OnShakedHandler onShakeComplete;

    private void Start()
    {
        // Besides playing the sequence, the handler disables this component, so Update stops
        // running after the single shake.
        onShakeComplete += delegate
        {
            box.transform.DOLocalMove(new Vector2(-0.7f, -0.5f), 1);
            box.transform.DORotate(new Vector3(0, 0, -60), 0.7f).OnComplete(() =>
           {
               AudioManager.Instance.PlaySound("Blow");
               box.GetComponent<SpriteRenderer>().DOFade(0f, 0.2f);
               dropedBox.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
               // The card's collider is turned on only after its fade-in finishes.
               card.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f).OnComplete(() => {
                   card.GetComponent<Collider2D>().enabled = true;
               });
           });
            enabled = false;
        };
        Activate();
    }
    //Активация
    public void Activate()
    {
        active = true;
    }
    //Метод тряски
    private void Update()
    {
        if (active)
        {
            double treshHold = 2;
            Vector3 accelerator = Input.acceleration;
            float x = accelerator.x;
            float y = accelerator.y;
            float z = accelerator.z;
            // For example, a reading of (1.2, 1.6, 0) gives sqrt(1.44 + 2.56) = 2, which just
            // meets the threshold.
            float curAcceleration = Mathf.Sqrt(x * x + y * y + z * z);

            if (curAcceleration >= treshHold)
            {
                active = false;
                //Вызываем событие
                onShakeComplete();
                AudioManager.Instance.PlaySound("BreakMetal");
            }
        }
    }
}

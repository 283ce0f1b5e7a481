/*
 * The hen is dragged inside a clamped box. Dropping it within 0.5 of a wheat point walks it there
 * to peck, then fades and removes that wheat. The eat1 and eat2 flags let each wheat be eaten
 * once, and the collider is off during each peck so no new drag can start. After both wheats are
 * gone, the hen moves to a fixed spot, fades in the key and shit sprites, and stops taking input.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level034Hen : MonoBehaviour, IDragHandler, IEndDragHandler {

    public Transform bottomPoint;
    public Transform topPoint;
    public Transform hen;
    public SpriteRenderer bottomWheat;
    public SpriteRenderer topWheat;
    public SpriteRenderer key;
    public SpriteRenderer shit;
    
    /// <summary>
    /// These flags are set as soon as a wheat is chosen, before its animation ends, so a drop near
    /// the same point is ignored even in the middle of a peck.
    /// </summary>
    private bool eat1 = false, eat2 = false;

    public void OnDrag(PointerEventData eventData)
    {
        // The position comes from Input.mousePosition rather than eventData. The z value is pinned
        // to -0.1 after conversion.
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(worldPos.x, worldPos.y, -0.1f);
        // This clamps x to [-0.7, 2.2] and y to [-2.1, -1.1]; for example, a pointer at world (3,
        // 0) leaves the hen at (2.2, -1.1).
        if (transform.position.y > -1.1f)
        {
            transform.position = new Vector3(transform.position.x, -1.1f, transform.position.z);
        }
        else if (transform.position.y < -2.1f)
        {
            transform.position = new Vector3(transform.position.x, -2.1f, transform.position.z);
        }

        if (transform.position.x > 2.2f)
        {
            transform.position = new Vector3(2.2f, transform.position.y, transform.position.z);
        }
        else if (transform.position.x < -0.7f)
        {
            transform.position = new Vector3(-0.7f, transform.position.y, transform.position.z);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // A drop handles only one wheat. The bottom point is tested first, so it wins when both
        // points are within 0.5.
        if (!eat1 && Vector3.Distance(transform.position, bottomPoint.position) < 0.5f)
        {
            eat1 = true;
            EatHen(bottomPoint, bottomWheat);
        }
        else if (!eat2 && Vector3.Distance(transform.position, topPoint.position) < 0.5f)
        {
            eat2 = true;
            EatHen(topPoint, topWheat);
        }
    }

    void EatHen(Transform point, SpriteRenderer wheat)
    {      
        // The collider is disabled here and re-enabled only in the final callback, so the hen
        // can't be dragged away mid-peck.
        GetComponent<Collider2D>().enabled = false;
        transform.DOMove(new Vector3(point.position.x, point.position.y, -0.1f), 0.3f).OnComplete(() => {
            wheat.DOFade(0.5f, 0.2f).SetDelay(0.3f);
            wheat.DOFade(0,    0.2f).SetDelay(0.9f);
            PlaySound();
            Invoke("PlaySound", 0.7f);
            // A yoyo with 4 loops tilts the hen to 30 and back twice over 1.2 s. The wheat fades
            // (to 0.5 at 0.3 s, to 0 at 0.9 s) and the two AxeHit sounds (at 0 s and 0.7 s) all
            // fall inside that time.
            hen.DORotate(new Vector3(0, 0, 30), 0.3f).SetLoops(4, LoopType.Yoyo).OnComplete(() => {
                // CheckWheats tests for the deactivated wheat objects, so this deactivation must
                // happen before it is called.
                wheat.gameObject.SetActive(false);
                point.gameObject.SetActive(false);
                GetComponent<Collider2D>().enabled = true;
                CheckWheats();
            });
        });
    }

    void PlaySound()
    {
        AudioManager.Instance.PlaySound("AxeHit");
    }

    public void CheckWheats()
    {
        // Unlike EatHen, this path leaves the collider off, so the hen stays at its final spot.
        if (!bottomWheat.gameObject.activeSelf && !topWheat.gameObject.activeSelf)
        {
            GetComponent<Collider2D>().enabled = false;
            transform.DOLocalMove(new Vector3(0, -1.3f, -0.1f), 1.0f).OnComplete(() => {
                shit.DOFade(1, 0.3f);
                key.DOFade(1, 0.3f);
                AudioManager.Instance.PlaySound("Blood");
            });
            this.enabled = false;
        }
    }
}

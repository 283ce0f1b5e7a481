/*
 * A log that follows the pointer while dragged, can be set down on the stump, returns to its start
 * if it falls away, and can be split by the axe.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level074Log : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public void AddedForce(Vector2 force)
    {
        GetComponent<Rigidbody2D>().AddForce(force);
    }

    public void CrashLog()
    {
        // Splitting hands the log over to its halves and fades it out. Disabling this component
        // makes Level074Hit skip it and also stops the respawn check in Update.
        GetComponent<Rigidbody2D>().isKinematic = true;
        GetComponent<Collider2D>().enabled = false;
        halfController.AddedForce();
        GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
        enabled = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // While dragged the log sits at z −0.1 and is kinematic, so gravity does not act on it
        // mid-drag.
        transform.position = new Vector3(mousePos.x, mousePos.y, -0.1f);
        GetComponent<Rigidbody2D>().isKinematic = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        GetComponent<Rigidbody2D>().isKinematic = false;
        // The log snaps onto the stump only when it is dropped within 0.5 units of the stump and
        // above it.
        if (Vector2.Distance(transform.position, stump.position) < 0.5f)
        {
            if (transform.position.y > stump.position.y)
            {
                AudioManager.Instance.PlaySound("HitWood");
                transform.rotation = Quaternion.identity;
                transform.position = new Vector3(stump.position.x, transform.position.y, -0.05f);
            }
        }
    }

    private void Start()
    {
        startPos = transform.localPosition;
    }

    private void Update()
    {
        // If the log falls below local y −2, it goes back to its starting position.
        if (transform.localPosition.y < -2f)
        {
            transform.localPosition = startPos;
        }
    }

    public Transform stump;
    public Level074Hit hitController;
    public Level074LogHalf halfController;
    private Vector3 startPos;
}

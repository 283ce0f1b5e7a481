/*
 * Makes a weight item draggable onto either of two scale pans. On release it snaps onto a pan
 * within 0.5 units, checking scalePans[0] first, and is recorded on that pan and removed from the
 * other. Dropped elsewhere, it slides back to its start and leaves both pans. inScale is what
 * Level044Screen reads.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level044Item : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public int weight;
    public Level044Libra[] scalePans;
    Vector3 startPos;
    public bool inScale;

    void Start ()
    {
        startPos = transform.position;
    }

    public void OnDrag (PointerEventData eventData)
    {
        var worldPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        transform.position = new Vector3 (worldPos.x, worldPos.y, -0.1f);
    }

    public void OnEndDrag (PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound ("Tap");
        if (Vector2.Distance (scalePans [0].transform.position, transform.position) < 0.5f) {
            inScale = true;
            // Stops a return slide still running from an earlier miss, which would pull the item
            // off the pan.
            transform.DOKill ();
            // Sits the item 0.3 above the pan and 0.01 lower in z: a pan at (2, 1, 0) puts it at
            // (2, 1.3, -0.01).
            transform.position = new Vector3 (scalePans [0].transform.position.x, 
                scalePans [0].transform.position.y + 0.3f, scalePans [0].transform.position.z - 0.01f);
            // Push before pop: each call refreshes the screen, and the item is removed from the
            // other pan; while it is on both, the screen does not count it as placed.
            scalePans [0].PushItem (this);
            scalePans [1].PopItem (this);
        }
        else if (Vector2.Distance (scalePans [1].transform.position, transform.position) < 0.5f) {
            inScale = true;
            transform.DOKill ();
            transform.position = new Vector3 (scalePans [1].transform.position.x, 
                scalePans [1].transform.position.y + 0.3f, scalePans [1].transform.position.z - 0.01f);
            scalePans [1].PushItem (this);
            scalePans [0].PopItem (this);
        } else {
            inScale = false;
            transform.DOMove (startPos, 0.5f);
            // Popping from a pan that lacks the item leaves it unchanged, so both are popped
            // unchecked.
            scalePans [0].PopItem (this);
            scalePans [1].PopItem (this);
        }
    }

    public void OnBeginDrag (PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound ("Tap");
    }
}

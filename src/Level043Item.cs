/*
 * Lets an item be dragged under the pointer and, if it is released close to its puzzle part, fades
 * that part in and deactivates the item. The item's starting z is stored at Start and restored
 * after every drop.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level043Item : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Transform puzzlePart;
    float zPos;
    public Level043Field fieldController;

    void Start ()
    {
        zPos = transform.position.z;
    }

    public void OnDrag (PointerEventData eventData)
    {
        var worldPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        transform.position = new Vector3 (worldPos.x, worldPos.y, -0.2f);
    }

    public void OnEndDrag (PointerEventData eventData)
    {
        // Vector2 drops z, so only x and y decide the 0.1 snap distance.
        if (Vector2.Distance (transform.position, puzzlePart.position) < 0.1f) {
            puzzlePart.GetComponent<SpriteRenderer> ().DOFade (1f, 0.5f);
            GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);
            gameObject.SetActive (false);
        }
        transform.position = new Vector3 (transform.position.x, transform.position.y, zPos);
    }
}

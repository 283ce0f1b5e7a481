/*
 * One cup of the thimble game: it passes clicks to the key controller and can snap back to its
 * start position.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level039Cup : MonoBehaviour, IPointerClickHandler
{
    public Level039Key keyController;

    private Vector3 startPos;

    private void Start()
    {
        // Forcing y to 1 first makes the saved start position the raised height that Level039Key
        // compares against.
        transform.localPosition = new Vector3(transform.localPosition.x, 1, transform.localPosition.z);
        startPos = transform.localPosition;
    }

    public void ToStartPos()
    {
        transform.localPosition = startPos;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        keyController.ClickCup(this);
    }
}

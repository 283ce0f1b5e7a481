/*
 * A sliding block. A press and release more than 0.2 apart becomes a swipe angle, and MoveItem
 * shifts the block one 0.54 step in that direction. The move happens only if the block's
 * orientation allows it, its border point is inside the bounds, and GetPart finds nothing in the
 * way. A right swipe by MainPart at the right bound slides it out and finishes the board.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level037Part : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public bool isHorizontal;
    private Vector2 prePos;
    public Transform[] borderPoints;

    public Level037PartsController partsController;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (partsController.isActive)
        {
            // prePos is recorded only while the board is active, so a press made before the board
            // arrives leaves the old value.
            prePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (partsController.isActive)
        {
            Vector2 endPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Vector2.Distance(prePos, endPos) > 0.2f)
            {
                // Vector2.Angle gives 0–180, and Cross(d, right).z equals -d.y, so downward swipes
                // are mapped to 180–360. For example, a straight-down swipe gives 90, then 270.
                float angle = Vector2.Angle(endPos - prePos, Vector2.right);
                if (Vector3.Cross(endPos - prePos, Vector2.right).z > 0)
                    angle = 360 - angle;
                
                MoveItem(angle);
            }
        }
    }

    void MoveItem(float angle)
    {
        AudioManager.Instance.PlaySound("Tap");
        // A move still running ends first, so this one starts from the grid.
        transform.DOKill(true);
        // The sectors are 45–135 up, 135–225 left, 225–315 down and the rest right. Vertical parts
        // take only up and down, and horizontal parts only left and right.
        if (angle < 135 && angle >= 45 && !isHorizontal)
        {
            // borderPoints[0] is tested for up and left moves and borderPoints[1] for down and
            // right. The limits y<2.35, x>-1.35, y>-0.1 and x<1 stop parts at the board edge.
            if (borderPoints[0].position.y < 2.35f && partsController.GetPart(borderPoints[0], isHorizontal, this, false) == null)
                transform.DOMoveY(transform.position.y + 0.54f, 0.3f);
        }
        else if (angle < 225 && angle >= 135 && isHorizontal)  
        {
            if (borderPoints[0].position.x > -1.35f && partsController.GetPart(borderPoints[0], isHorizontal, this, true) == null)
                transform.DOMoveX(transform.position.x - 0.54f, 0.3f);
        }
        else if (angle < 315 && angle >= 225 && !isHorizontal)
        {
            if (borderPoints[1].position.y > -0.1f && partsController.GetPart(borderPoints[1], isHorizontal, this, true) == null)
                transform.DOMoveY(transform.position.y - 0.54f, 0.3f);
        }
        else if ((angle < 45 && angle >= 0) || angle >= 315)
        {
            if (isHorizontal)
            {
                if (borderPoints[1].position.x < 1)
                {
                    if (partsController.GetPart(borderPoints[1], isHorizontal, this, false) == null)
                        transform.DOMoveX(transform.position.x + 0.54f, 0.3f);
                }
                else
                {
                    // The exit needs x above 1, so a border point at exactly 1 neither moves nor
                    // exits.
                    if (gameObject.name.Equals("MainPart"))
                    {
                        if (borderPoints[1].position.x > 1)
                        {
                            transform.DOMoveX(transform.position.x + 0.54f, 0.3f);
                            partsController.HideField();
                            this.enabled = false;
                        }
                    }
                }
            }
        }
    }
}

using UnityEngine;
using DG.Tweening;

public class Level037PartsController : MonoBehaviour {

    public Level037Part[] parts;
    public bool isActive;
    public Collider2D button;
    public LocationController controller;
    public Transform door;

    /// <summary>
    /// Returns a part that would block the move, or null if the way is free. With isUnder, a
    /// candidate's centre must be at lower x (horizontal) or lower y (vertical) than borderPoint;
    /// otherwise it must be higher. One of its border points must be within 0.1 of the moving
    /// part's centre on the cross axis and within 0.8 of borderPoint. For example, a horizontal
    /// part at y=1 with border (-0.5, 1) is blocked by a part centred at x=-1 with a border point
    /// at (-0.6, 1.05).
    /// </summary>
    public Level037Part GetPart(Transform borderPoint, bool isHorizontal, Level037Part part, bool isUnder)
    {
        for (int i = 0; i < parts.Length; i++)
        {
            // Null entries in parts are skipped.
            if (parts[i] != null)
            {
                for (int k = 0; k < parts[i].borderPoints.Length; k++)
                {
                    // The moving part is excluded so it never blocks itself.
                    if (parts[i] != part && isHorizontal)
                    {
                        if (isUnder)
                        {
                            if (parts[i].transform.position.x < borderPoint.position.x)
                            {
                                if (Mathf.Abs(parts[i].borderPoints[k].position.y - part.transform.position.y) < 0.1f && Vector2.Distance(borderPoint.position, parts[i].borderPoints[k].position) < 0.8f)
                                {
                                    return parts[i];
                                }
                            }
                        }
                        else
                        {
                            if (parts[i].transform.position.x > borderPoint.position.x)
                            {
                                if (Mathf.Abs(parts[i].borderPoints[k].position.y - part.transform.position.y) < 0.1f && Vector2.Distance(borderPoint.position, parts[i].borderPoints[k].position) < 0.8f)
                                {
                                    return parts[i]; 
                                }
                            }
                        }
                    }
                    else if (parts[i] != part && !isHorizontal)
                    {
                        if (isUnder)
                        {
                            if (parts[i].transform.position.y < borderPoint.position.y)
                            {
                                if (Mathf.Abs(parts[i].borderPoints[k].position.x - part.transform.position.x) < 0.1f && Vector2.Distance(borderPoint.position, parts[i].borderPoints[k].position) < 0.8f)
                                {
                                    return parts[i];
                                }
                            }
                        }
                        else
                        {
                            if (parts[i].transform.position.y > borderPoint.position.y)
                            {
                                if (Mathf.Abs(parts[i].borderPoints[k].position.x - part.transform.position.x) < 0.1f && Vector2.Distance(borderPoint.position, parts[i].borderPoints[k].position) < 0.8f)
                                {
                                    return parts[i];
                                }
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    public void HideField()
    {
        AudioManager.Instance.PlaySound("Magic");
        // The board rises to local y 6, then the door rises to 3.9, then the level completes.
        // Chaining the steps keeps the sound and the completion in order with the animations.
        transform.DOLocalMoveY(6.0f, 1.0f).OnComplete(() => {
            AudioManager.Instance.PlaySound("OpeningShutters");
            door.DOLocalMoveY(3.9f, 1.0f).OnComplete(() => {
                controller.CompleteLevel();
            });
        });
    }

    public void ShowField()
    {
        transform.DOLocalMoveY(1.0f, 1.0f).OnComplete(() => {
            // isActive becomes true only when the 1 s slide ends, so swipes during the slide are
            // ignored.
            isActive = true;
        });
    }
}

/*
 * Traces a path across the points. StartCheckPoints sets the current point. On each Drag, if the
 * point under the pointer is still linked to the current one, it offers the pair to the current
 * point's lines, removes the link on both sides and moves on. CheckLines completes the puzzle when
 * every line is active, and Reset clears progress.
 */
using UnityEngine;

public class Level036PointController : MonoBehaviour {

    public Level036Point[] points;
    public Level036Line[] lines;
    public Level036Point currentPoint;
    public Level036HideBtn hideBtn;

    public void StartCheckPoints(Level036Point point)
    {
        currentPoint = point;
    }

    public void Drag()
    {
        if (GetPoint() != null && currentPoint != null)
        {
            Level036Point newPoint = GetPoint();
            // Hovering over the current point itself, or over a neighbour whose link is already
            // used, finds no match, so nothing happens.
            for (int i = 0; i < currentPoint.connectionPoints.Length; i++)
            {
                if (currentPoint.connectionPoints[i] != null && currentPoint.connectionPoints[i] == newPoint)
                {
                    bool breakParam = false;
                    for (int k = 0; k < currentPoint.connectionLines.Length; k++)
                    {
                        // Every line of currentPoint is offered the pair, but only a line whose
                        // hasPoints match reacts.
                        currentPoint.connectionLines[k].ActiveLine(currentPoint, newPoint);
                        for (int j = 0; j < newPoint.connectionPoints.Length; j++)
                        {
                            // breakParam makes the unlink happen only once, even though it sits
                            // inside the per-line loop; break leaves only the innermost loop.
                            if (!breakParam && currentPoint != null && newPoint.connectionPoints[j] == currentPoint)
                            {
                                breakParam = true;
                                AudioManager.Instance.PlaySound("Tap");
                                // Nulling both ends makes each listed link usable once per
                                // attempt. For example, after A→B, going back B→A does nothing, so
                                // crossing a red line twice requires both points to list each
                                // other twice.
                                newPoint.connectionPoints[j] = null;
                                currentPoint.connectionPoints[i] = null;
                                break;
                            }
                        }
                    }
                    currentPoint = newPoint;
                    CheckLines();
                }
            }
        }
    }

    Level036Point GetPoint()
    {
        for (int i = 0; i < points.Length; i++)
        {
            // This returns the first point in array order that lies within 0.3 world units of the
            // pointer.
            if (Vector2.Distance(points[i].transform.position, Camera.main.ScreenToWorldPoint(Input.mousePosition)) < 0.3f)
            {
                return points[i];
            }
        }
        return null;
    }

    public void Reset()
    {
        currentPoint = null;
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i].Reset();
        }
        for (int i = 0; i < points.Length; i++)
        {
            points[i].Reset();
        }
    }

    public void CheckLines()
    {
        for (int i = 0; i < lines.Length; i++)
        {
            // The loop stops at the first inactive line, so an empty lines array never completes.
            if (!lines[i].isActive)
            {
                break;
            }

            if (i == lines.Length - 1)
            {
                AudioManager.Instance.PlaySound("Magic");
                hideBtn.HideField(true);
                // Disabling the controller makes Level036Point.OnPointerUp skip Reset.
                this.enabled = false;
            }
        }
    }
}

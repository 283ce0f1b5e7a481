/*
 * A segment between two points of the drawing puzzle. ActiveLine reacts only to its own pair, in
 * either order. A red line needs two passes: the first turns it grey, and the second activates it
 * and fades in boldLine. Reset restores the colour and flags captured in Start.
 */
using UnityEngine;
using DG.Tweening;

public class Level036Line : MonoBehaviour {

    public Level036Point[] hasPoints;
    public bool isActive;
    public bool isRed;
    public SpriteRenderer boldLine;
    public Color startLineColor
    {
        get;
        private set;
    }

    /// <summary>
    /// This keeps the inspector value of isRed so Reset can restore it after ActiveLine has cleared
    /// it.
    /// </summary>
    private bool isRedConst;

    void Start()
    {
        startLineColor = GetComponent<SpriteRenderer>().color;
        isRedConst = isRed;
    }

    public void Reset()
    {
        // Colour and fade tweens still running are stopped, so they cannot undo the reset.
        GetComponent<SpriteRenderer>().DOKill();
        boldLine.DOKill();
        GetComponent<SpriteRenderer>().color = startLineColor;
        isRed = isRedConst;
        isActive = false;
        // The bold overlay fades out over 0.1 s instead of vanishing at once.
        boldLine.DOFade(0.0f, 0.1f);
    }

    public void ActiveLine(Level036Point p1, Level036Point p2)
    {
        if (!isActive)
        {
            // This matches the pair in either direction and assumes hasPoints has at least two
            // entries.
            if ((hasPoints[0].Equals(p1) && hasPoints[1].Equals(p2)) || (hasPoints[1].Equals(p1) && hasPoints[0].Equals(p2)))
            {
                // For example, a red line crossed once turns grey and stays inactive. Crossed
                // again, it becomes active.
                if (isRed)
                {
                    isRed = false;
                    GetComponent<SpriteRenderer>().DOColor(Color.gray, 0.2f);
                }
                else
                {
                    isActive = true;
                    boldLine.DOFade(1.0f, 0.2f);
                }
            }
        }
    }
}

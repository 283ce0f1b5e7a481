/*
 * Ends the circle puzzle once every circle's rotation equals its valid angle. Each circle calls
 * CheckCircles after a turn that lands on its own angle. On success the circles' colliders are
 * disabled, the circles and the numbers sprite fade out, and the level completes.
 */
using DG.Tweening;
using UnityEngine;

public class Level018CircleController : MonoBehaviour
{
    public Level018Circle[] circles;
    public SpriteRenderer numbers;

    public LocationController controller;

    public void CheckCircles()
    {
        // An empty array never completes, since only the last index can reach CompleteLevel.
        for (int i = 0; i < circles.Length; i++)
        {
            if (circles[i].angleRotate != circles[i].validAngle)
            {
                break;
            }
            else if (i == circles.Length - 1)
            {
                CompleteLevel();
            }
        }
    }

    private void CompleteLevel()
    {
        for (int i = 0; i < circles.Length; i++)
        {
            circles[i].GetComponent<Collider2D>().enabled = false;
            circles[i].GetComponent<SpriteRenderer>().DOFade(0, 1);
        }
        numbers.DOFade(0, 1);
        controller.CompleteLevel();
    }
}

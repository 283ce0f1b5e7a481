/*
 * Opens the door and completes the level once every sprite in points is fully opaque. CheckPoints
 * scans them in order and stops at the first one with alpha below 1, so only reaching the last
 * index disables both buttons, plays the shutter sound, raises the door and then calls
 * CompleteLevel.
 */
using UnityEngine;
using DG.Tweening;

public class Level033PointController : MonoBehaviour {

    public SpriteRenderer[] points;
    public Transform door;
    public LocationController controller;
    public Collider2D leftBtn;
    public Collider2D rightBtn;

    public void CheckPoints()
    {
        // An empty points array never runs the loop body, so the door never opens.
        for (int i = 0; i < points.Length; i++)
        {
            if (points[i].color.a < 1.0f)
            {
                break;
            }
            if (i == points.Length - 1)
            {
                leftBtn.enabled = rightBtn.enabled = false;
                AudioManager.Instance.PlaySound("OpeningShutters");
                door.DOLocalMoveY(3.7f, 1.0f).OnComplete(() => {
                    controller.CompleteLevel();
                });
            }
        }
    }
}

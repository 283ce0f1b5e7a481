/*
 * Opens the door when both buttons are held at the same time. It disables both colliders, plays
 * the shutter sound, raises the door to local y 3.5 over one second, and completes the level when
 * the move ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level021ButtonsController : MonoBehaviour
{
    public Level021Button leftBtn, rightBtn;

    public LocationController controller;

    public Transform door;

    public void CheckButtons()
    {
        if (leftBtn.IsPressed && rightBtn.IsPressed)
        {
            leftBtn.GetComponent<Collider2D>().enabled = false;
            rightBtn.GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("OpeningShutters");
            door.DOLocalMoveY(3.5f, 1).OnComplete(delegate
            {
                controller.CompleteLevel();
            });
        }
    }
}

/*
 * When the entered password is accepted, slides the door up to local y 3.7 and completes the level
 * through the inherited controller.
 */
using UnityEngine;
using DG.Tweening;

public class Level073Keyboard : Keyboard
{
    public Transform door;

    public override void OnCorrectPassword()
    {
        AudioManager.Instance.PlaySound("OpeningShutters");
        door.DOLocalMoveY(3.7f, 1f).OnComplete(delegate
        {
            controller.CompleteLevel();

        });
        this.enabled = false;
    }
}

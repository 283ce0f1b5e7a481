/*
 * On the correct password, turns off its own collider, raises the door to local y 4.0 over one
 * second and completes the level when it stops.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level046Keyboard : Keyboard, IPointerClickHandler
{
    public Transform door;

    public override void OnCorrectPassword()
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("OpeningShutters");
        door.transform.DOLocalMoveY(4.0f, 1.0f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
        enabled = false;
    }
}

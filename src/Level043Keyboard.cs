/*
 * On the correct password, turns off the fragments collider, raises the door to local y 3.7 over
 * one second and completes the level once it stops.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level043Keyboard : Keyboard, IPointerClickHandler
{
    public Transform door;
    public Collider2D fragments;

    public override void OnCorrectPassword ()
    {
        fragments.enabled = false;
        AudioManager.Instance.PlaySound ("OpeningShutters");
        door.DOLocalMoveY (3.7f, 1.0f).OnComplete (() => {
            controller.CompleteLevel ();
        });
        enabled = false;
    }
}

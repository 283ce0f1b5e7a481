/*
 * Once the keyboard accepts its password, this fades out the tip sprite, completes the level and
 * disables this component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level055Keyboard : Keyboard
{
    public SpriteRenderer tip;

    public override void OnCorrectPassword()
    {
        tip.DOFade(0, 0.8f);
        controller.CompleteLevel();
        enabled = false;
    }
}

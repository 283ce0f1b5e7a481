/*
 * When the password is correct, this keyboard disables its button collider, fades every hiddeItems
 * sprite over 0.8 s, and completes the level at once without waiting for the fades.
 */
using UnityEngine;
using DG.Tweening;

public class Level035Keyboard : Keyboard {

    public Collider2D btnController;
    public SpriteRenderer[] hiddeItems;

    public override void OnCorrectPassword()
    {
        btnController.enabled = false;
        for (int i = 0; i < hiddeItems.Length; i++)
        {
            hiddeItems[i].DOFade(0, 0.8f);
        }
        controller.CompleteLevel();
        this.enabled = false;
    }
}

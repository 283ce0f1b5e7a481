/*
 * On the correct code, shows the BeggarWindow, disables the button collider, fades the listed
 * elements, removes the putty knife and completes the level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level020Keyboard : Keyboard, IPointerClickHandler
{
    public SpriteRenderer[] hideElements;

    public Collider2D btnController;
    public Entity puttyKnife;

    public override void OnCorrectPassword()
    {
        UIManager.Instance.ShowWindow("BeggarWindow");
        btnController.enabled = false;
        for (int i = 0; i < hideElements.Length; i++)
        {
            hideElements[i].DOFade(0, 0.3f);
        }
        // The knife is used up if it sits in an inventory cell; otherwise it is only hidden in the
        // scene.
        if (puttyKnife.GetCell() != null)
        {
            puttyKnife.Use();
        }
        else
        {
            puttyKnife.gameObject.SetActive(false);
        }
        controller.CompleteLevel();
    }
}

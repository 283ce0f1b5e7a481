/*
 * Represents one mouse that appears when its controller picks it. It fades in and becomes
 * clickable, then after a one-second delay fades out, turns its collider off and asks the
 * controller for the next mouse.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level010Mouse : MonoBehaviour, IPointerClickHandler
{
    // STATIC memmbers
    // MEMMBERs

    // PROPERTies
    public bool IsUsed { get; private set; }
    public Level010MouseController mousesController;

    // METHODs
    public void OnPointerClick(PointerEventData eventData)
    {
        // IsUsed blocks any later ShowMouse call and makes the controller's ShowMouses stop the
        // cycle.
        IsUsed = true;
        // The pending fade-out is killed first, so the caught mouse stays shown.
        GetComponent<SpriteRenderer>().DOKill();
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    public void ShowMouse()
    {
        if (!IsUsed)
        {
            GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(() =>
            {
                GetComponent<Collider2D>().enabled = true;
            });
            GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(1).OnComplete(() =>
            {
                GetComponent<Collider2D>().enabled = false;
                mousesController.ShowMouses();
            });
        }
    }
}

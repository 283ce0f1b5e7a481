/*
 * A round that fills in once: a click turns off its collider and component, and after the
 * 0.5-second fade the controller checks all rounds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level041Round : MonoBehaviour, IPointerClickHandler
{
    public Level041RoundsController roundsController;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        GetComponent<Collider2D>().enabled = false;
        GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(() =>
        {
            roundsController.CheckRounds();
        });

        enabled = false;
    }
}

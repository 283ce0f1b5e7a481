/*
 * A lever that, when clicked, shows its down sprite, appends its value to the controller's
 * sequence and returns to the up sprite after 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level058Lever : MonoBehaviour, IPointerClickHandler
{
    public Sprite upLever;
    public Sprite downLever;
    public string value;
    public Level058LeverController leverController;

    void UpLever()
    {
        GetComponent<SpriteRenderer>().sprite = upLever;
    }

    void PutValue()
    {
        leverController.PutValue(value);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        GetComponent<SpriteRenderer>().sprite = downLever;
        PutValue();
        // UpLever is called by name through Invoke.
        Invoke("UpLever", 0.3f);
    }
}

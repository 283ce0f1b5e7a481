/*
 * The lamp's sprite fades in on Show and out on Hide, over 0.2s.
 */
using DG.Tweening;
using UnityEngine;

public class Level064Lamp : MonoBehaviour
{
    public void Show()
    {
        GetComponent<SpriteRenderer>().DOFade(1, 0.2f);
    }

    public void Hide()
    {
        GetComponent<SpriteRenderer>().DOFade(0, 0.2f);
    }
}

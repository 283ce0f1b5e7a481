/*
 * Power bar for the throw: MovePowerLine swings its y scale to 1 and back endlessly until
 * Level040Ball kills the tween.
 */
using DG.Tweening;
using UnityEngine;

public class Level040Power : MonoBehaviour
{
    private SpriteRenderer powerLine;

    void Start()
    {
        powerLine = GetComponent<SpriteRenderer>();
    }

    public void MovePowerLine()
    {
        powerLine.transform.DOScaleY(1, 0.5f).SetLoops(-1, LoopType.Yoyo);
    }
}

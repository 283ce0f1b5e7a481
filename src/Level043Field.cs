/*
 * Slides a field in and out along local x as a two-state toggle, run by clicks on this object or
 * on Level043HideFieldButton. While the field is in, this object's collider and the keyboard
 * collider stay off. They come back on only when the slide back to x 5.1 finishes, so during the
 * field the hide button is the way to toggle it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level043Field : MonoBehaviour, IPointerClickHandler
{
    public Transform field;
    int fieldState;
    public Collider2D keyboard;

    public SpriteRenderer[] parts;

    public void OnPointerClick(PointerEventData eventData)
    {
        Field();
    }

    public void Field()
    {
        // A slide still running is stopped, so its callback cannot undo this toggle.
        field.DOKill();
        switch (fieldState)
        {
            case 0:
                keyboard.enabled = false;
                GetComponent<Collider2D>().enabled = false;
                field.DOLocalMoveX(0, 1.0f);
                fieldState += 1;
                break;
            case 1:
                field.DOLocalMoveX(5.1f, 1.0f).OnComplete(() =>
                {
                    keyboard.enabled = true;
                    GetComponent<Collider2D>().enabled = true;
                });
                fieldState = 0;
                break;
        }
    }
}

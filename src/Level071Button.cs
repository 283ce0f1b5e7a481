/*
 * Each tap steps the button through four tints and asks the controller to check every button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level071Button : MonoBehaviour, IPointerClickHandler
{
    public int color;
    public int validColor;
    public Level071ButtonsController btnController;

    private SpriteRenderer sprite;

    private void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        switch (color)
        {
            // color is advanced after the tint is applied, so the stored value is one ahead of the
            // tint shown. For example, after a tap from 0 the button shows case 0's tint but holds
            // 1, and 1 is what IsValidColor compares.
            case 0: sprite.color = new Color32(246, 60, 60, 255); color++; break;
            case 1: sprite.color = new Color32(125, 65, 152, 255); color++; break;
            case 2: sprite.color = new Color32(98, 152, 213, 255); color++; break;
            case 3: sprite.color = new Color32(108, 213, 98, 255); color = 0; break;
        }
        btnController.CheckButtons();
    }

    public bool IsValidColor()
    {
        if (color.Equals(validColor))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}

/*
 * One of two buttons that open the door when held together. A button flagged isUsed first needs
 * the selected button entity to fill its missing centre. After that, each press and release
 * updates IsPressed and asks the controller to check both buttons.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Button in the boix (scissors).
public class Level021Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Entity buttonEntity;
    public SpriteRenderer centerButton;

    public bool isUsed;
    public bool IsPressed;

    public Level021ButtonsController btnController;

    public void OnPointerDown(PointerEventData eventData)
    {
        // The inserting press is consumed here and does not count as holding the button.
        if (isUsed && centerButton != null) //Insert the missing center button.
        {
            InventoryCell cell = InventoryController.Instance.GetSelectedCell();
            if (cell != null && cell.GetEntity().Equals(buttonEntity))
            {
                buttonEntity.Use();
                centerButton.DOFade(1, 0.5f);
                isUsed = false;
            }
        }
        else //Start game.
        {
            IsPressed = true;
            btnController.CheckButtons();
            AudioManager.Instance.PlaySound("Tap");
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        IsPressed = false;
        btnController.CheckButtons();
    }
}

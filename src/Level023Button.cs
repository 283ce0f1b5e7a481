/*
 * A toggle button: a click flips this button and every button in its linked array between inactive
 * and active, then asks the controller whether all of them are active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

//Simple button for 3 game near with water tank.
public class Level023Button : MonoBehaviour, IPointerClickHandler
{
    public Sprite activeBtn, noActiveBtn;

    //Other buttons in this game.
    public Level023Button[] buttons;

    public Level023BtnController btnController;

    public int BtnState { get; private set; }

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        UsedBtn();
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].UsedBtn();
        }
        btnController.CheckButtons();
    }

    /// <summary>
    /// Switches state 0 to 1 with the active sprite and 1 to 0 with the inactive one; other buttons
    /// call this to flip their neighbours.
    /// </summary>
    public void UsedBtn()
    {
        switch (BtnState)
        {
            case 0:
                GetComponent<SpriteRenderer>().sprite = activeBtn;
                BtnState++;
                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = noActiveBtn;
                BtnState = 0;
                break;
        }
    }
}

/*
 * Opens the door once every button in the array is active (state 1); buttons call CheckButtons
 * after each click. On success it disables all button colliders, raises the door to local y 3.8
 * and completes the level when the door arrives, then disables this component.
 */
using DG.Tweening;
using UnityEngine;

//Grasshopper buttons game.
public class Level023BtnController : MonoBehaviour
{
    public Level023Button[] buttons;

    public LocationController controller;

    public Transform door;

    //Checking states of this game buttons.
    public void CheckButtons()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i].BtnState == 0) break;
            else if (i == buttons.Length - 1)
            {
                CompletePuzzle();
            }
        }
    }

    //Called after win. Open door and complete level.
    private void CompletePuzzle()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].GetComponent<Collider2D>().enabled = false;
        }
        AudioManager.Instance.PlaySound("OpeningShutters");
        door.DOLocalMoveY(3.8f, 1).OnComplete(delegate
        {
            controller.CompleteLevel();
        });
        enabled = false;
    }
}

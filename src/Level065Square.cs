/*
 * Each tap toggles this square between lit and dark. After every tap the controller checks whether
 * all squares now match their wanted states.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level065Square : MonoBehaviour, IPointerClickHandler
{
    private int state;
    public int validState;

    public Level065SquareController squareController;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");

        // This stops a fade that is still running, so a quick second tap starts its own fade from
        // the current alpha.
        GetComponent<SpriteRenderer>().DOKill(false);

        switch (state)
        {
            case 0: 
                GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
                state = 1;
                break;
            case 1: 
                GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
                state = 0;
                break;
        }

        squareController.CheckSquares();
    }

    /// <summary>
    /// validState 1 means the square must be lit, and 0 means it must be dark.
    /// </summary>
    public bool IsActive()
    {
        if(validState == state)
        {
            return true;
        }

        return false;
    }
}

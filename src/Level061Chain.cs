/*
 * Each tap lowers this chain one step and reports to the controller, which checks whether every
 * chain stands at its wanted step.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level061Chain : MonoBehaviour, IPointerClickHandler
{
    public int validState;

    /// <summary>
    /// Steps cycle 1→2→3→0→1. After a tap the state maps to local Y as 2→4.1, 3→3.2, 0→2.3 and 1→5,
    /// so each tap drops the chain 0.9 until it wraps back to 5.
    /// </summary>
    private int chainState = 1;

    public Level061ChainsController chainsController;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");

        // This stops a move that is still running without jumping it to its end, so fast taps
        // start the next move from where the chain is.
        transform.DOKill(false);

        switch (chainState)
        {
            case 3: 
                transform.DOLocalMoveY(2.3f, 0.5f);
                chainState = 0;
                break;
            case 2: 
                transform.DOLocalMoveY(3.2f, 0.5f);
                chainState++;
                break;
            case 1:
                transform.DOLocalMoveY(4.1f, 0.5f);
                chainState++;
                break;
            case 0:
                transform.DOLocalMoveY(5f, 0.5f);
                chainState++;
                break;
        }

        chainsController.CheckChains();
    }

    /// <summary>
    /// validState must be one of 0–3 for this ever to return true.
    /// </summary>
    public bool IsValidState()
    {
        if(chainState == validState)
        {
            return true;
        }

        return false;
    }
}

/*
 * A slider that steps through five fixed heights, one step per click, and reports to the music
 * box. Each click stops any running move, tweens to the height for the current state and advances
 * the state, wrapping from 4 back to 0. It then asks the music box to check every slider against
 * its validState.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level057Controller : MonoBehaviour, IPointerClickHandler
{
    public int validState;
    public int currentState;
    public Level057MusicBox musicBox;

    public void OnPointerClick(PointerEventData eventData)
    {
        MoveController();
    }

    void MoveController()
    {
        AudioManager.Instance.PlaySound("Tap");

        transform.DOKill(false);

        // From state 0 the slider moves to -0.8 and the state becomes 1; from 4 it moves to 1.275
        // and the state becomes 0. Values outside 0-4 move nothing and leave the state unchanged.
        switch (currentState)
        {
            case 0:
                { 
                transform.DOLocalMoveY(-0.8f, 0.3f);
                currentState++;
                    break;
                    }
            case 1: {  transform.DOLocalMoveY(-0.295f, 0.3f);
                    currentState++;
                    break;
            }
            case 2: {  transform.DOLocalMoveY(0.195f, 0.3f);
                    currentState++;
                    break;
            }
            case 3: { transform.DOLocalMoveY(0.785f, 0.3f);
                    currentState++;
                    break;
            }
            case 4: { transform.DOLocalMoveY(1.275f, 0.3f);
                    currentState = 0;
                    break;
            }            
        }
        // Runs after the state change, so the check sees the new currentState.
        musicBox.CheckCombinations();
    }

    public bool IsValidPosition()
    {
        // A match is only possible if validState is within 0-4, the range currentState can take.
        if (validState == currentState)
        {
            return true;
        }
        return false;
    }
}

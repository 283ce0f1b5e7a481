using DG.Tweening;
using UnityEngine;

public class Level065SquareController : MonoBehaviour
{
    public Level065Square[] squares;

    public LocationController controller;

    public SpriteRenderer field;

    public void CheckSquares()
    {
        // A tap cancels a door opening still pending; it is scheduled again only if the pattern
        // stays right.
        CancelInvoke();
        // All squares must match, checked in order with early exit on the first mismatch.
        for (int i = 0; i < squares.Length; i++)
        {
            if(!squares[i].IsActive()) break;

            if(i == squares.Length - 1)
            {
                Invoke("OpenDoor", 0.3f);
            }
        }
    }

    private void OpenDoor()
    {
        for (int i = 0; i < squares.Length; i++)
        {
            squares[i].GetComponent<Collider2D>().enabled = false;
            squares[i].GetComponent<SpriteRenderer>().DOFade(0, 0.6f);
        }

        field.DOFade(0, 0.8f);
        controller.CompleteLevel();
        enabled = false;
    }
}

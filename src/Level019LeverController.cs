/*
 * Completes the level once both levers report correct, disabling both colliders so neither can be
 * toggled afterwards; each lever calls CheckLevers whenever it is raised.
 */
using UnityEngine;

public class Level019LeverController : MonoBehaviour
{
    public Level019Lever leftLever, rightLever;

    public LocationController controller;

    //Cheking states of this levers.
    public void CheckLevers()
    {
        if (leftLever.isCorrect && rightLever.isCorrect)
        {
            leftLever.GetComponent<Collider2D>().enabled = false;
            rightLever.GetComponent<Collider2D>().enabled = false;
            controller.CompleteLevel();
        }
    }
}

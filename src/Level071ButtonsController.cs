using UnityEngine;
using DG.Tweening;

public class Level071ButtonsController : MonoBehaviour
{
    public Level071Button[] buttons;
    public LocationController controller;

    /// <summary>
    /// Only when every button matches does the loop reach the last index; the first mismatch stops
    /// it.
    /// </summary>
    public void CheckButtons()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (!buttons[i].IsValidColor())
            {
                break;
            }
            else
            {
                if (i == buttons.Length - 1)
                {
                    Invoke("OpenDoor", 0.5f);
                    // Disabling the component does not stop pointer clicks on the buttons, so
                    // CheckButtons can still run.
                    enabled = false;
                }
            }
        }
    }

    private void OpenDoor()
    {
        transform.DOLocalMoveY(3.5f, 1f).OnComplete(delegate
        {
            controller.CompleteLevel();

        }).OnStart(delegate
        {
            AudioManager.Instance.PlaySound("OpeningShutters");
        });
    }
}

/*
 * Opens the shutter once every button reports its target color. It does this by sliding this
 * object up to local y 3.5 and then completing the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level071ButtonsController : MonoBehaviour
{
    public Level071Button[] buttons;
    public LocationController controller;

    public void CheckButtons()
    {
        // Disabled once solved, so later taps on the buttons open nothing again.
        if (!enabled) return;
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
                    // This point is reached only when indexes 0 through the last have all passed;
                    // the first failing button breaks out of the loop before it.
                    Invoke("OpenDoor", 0.5f);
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

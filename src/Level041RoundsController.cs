using DG.Tweening;
using UnityEngine;

public class Level041RoundsController : MonoBehaviour
{
    public Level041Round[] rounds;
    public LocationController controller;
    public Transform door;
    public SpriteRenderer redLine;

    /// <summary>
    /// The door opens only when every round is disabled; the loop reaches the last index only if
    /// none was still enabled. Once the door opens, the controller is disabled and checks no more.
    /// </summary>
    public void CheckRounds()
    {
        if (!enabled) return;
        for (int i = 0; i < rounds.Length; i++)
        {
            if (rounds[i].enabled)
            {
                break;
            }
            if (i == rounds.Length - 1)
            {
                OpenDoor();
            }
        }
    }

    private void OpenDoor()
    {
        for (int i = 0; i < rounds.Length; i++)
        {
          rounds[i].GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
        }

     
        redLine.DOFade(0, 0.5f);
        // A 0.6 second delay lets the circles and line finish fading first.
        door.DOLocalMoveY(3.5f, 1).SetDelay(0.6f).OnStart(() =>
        {
            AudioManager.Instance.PlaySound("OpeningShutters");
        }).OnComplete(() =>
        {
            controller.CompleteLevel();
        });

        enabled = false;
    }
}

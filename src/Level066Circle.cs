/*
 * Rotates a puzzle circle by a further quarter turn on each click. Before turning, it reparents
 * whichever part sits at the shared center, so that part turns with this circle. The controller's
 * IsMoving flag blocks clicks while a turn runs: GetCenterPart sets it, and the tween callback
 * clears it after asking the controller to check the puzzle.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level066Circle : MonoBehaviour, IPointerClickHandler
{
    public Level066CircleController circleController;
    /// <summary>
    /// Index of the next target angle, from 0 to 3. Successive clicks aim at 90, 180, 270 and then
    /// 0, where the index resets.
    /// </summary>
    int state = 0;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!circleController.IsMoving)
        {
            Transform centerPart = circleController.GetCenterPart();
            if (centerPart != null)
            {
                AudioManager.Instance.PlaySound("Tap");
                // Reparenting makes the center part rotate along with this circle. It stays a
                // child here until another circle takes it from the center.
                centerPart.parent = transform;
                switch (state)
                {
                    //90
                    case 0:
                        transform.DORotate(new Vector3(0, 0, 90), 0.5f).OnComplete(delegate { OnCompleteRotate(); });
                        state++;
                        break;
                    //180
                    case 1:
                        transform.DORotate(new Vector3(0, 0, 180), 0.5f).OnComplete(delegate { OnCompleteRotate(); });
                        state++;
                        break;
                    //270
                    case 2:
                        transform.DORotate(new Vector3(0, 0, 270), 0.5f).OnComplete(delegate { OnCompleteRotate(); });
                        state++;
                        break;
                    //0
                    case 3:
                        transform.DORotate(new Vector3(0, 0, 0), 0.5f).OnComplete(delegate { OnCompleteRotate(); });
                        state = 0;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Checks the puzzle before releasing IsMoving, so the check sees the settled angles and no new
    /// turn can start during it.
    /// </summary>
    void OnCompleteRotate()
    {
        circleController.CheckPuzzle();
        circleController.IsMoving = false;
    }
}

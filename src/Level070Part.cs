/*
 * A tap flies this loose part onto its robot slot, fading it out as the slot sprite fades in, then
 * asks the robot to recount the parts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level070Part : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer robotPart;
    public Level070RobotController robot;

    public void OnPointerClick(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");

        transform.DOMove(robotPart.transform.position, 1f);
        GetComponent<SpriteRenderer>().DOFade(0f, .3f).SetDelay(.7f).OnStart(delegate
        {
            robotPart.DOFade(1f, .3f);
        });
        GetComponent<Collider2D>().enabled = false;
        // This must happen before CheckParts, which treats a disabled part as placed.
        enabled = false;
        robot.CheckParts();
    }
}

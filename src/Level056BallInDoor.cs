/*
 * Handles placing the gloved ball in the door. A click with that entity selected uses it and fades
 * the ball sprite in. FlashingBall then pulses the ball, disables this collider, slides the door
 * up and completes the level once the door arrives. Clicks with nothing selected, or with another
 * item, do nothing.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level056BallInDoor : MonoBehaviour, IPointerClickHandler
{
    public Entity ballInGlovesEntity;
    public SpriteRenderer ballInDoor;
    public LocationController controller;
    public Transform door;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();

        if (cell != null)
        {
            if (cell.GetEntity().Equals(ballInGlovesEntity))
            {
                ballInGlovesEntity.Use();

                ballInDoor.DOFade(1, 0.5f).OnComplete(delegate
                {
                    FlashingBall();
                });
            }
        }
    }

    void FlashingBall()
    {
        AudioManager.Instance.PlaySound("Tap");

        // Two yoyo loops fade to 0.7 and back to full, so about 3 seconds pass before the door
        // starts moving.
        ballInDoor.DOFade(0.7f, 1.5f).SetLoops(2, LoopType.Yoyo).OnComplete(delegate
        {
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("OpeningShutters");                        
            door.DOLocalMoveY(4, 1).OnComplete(delegate
            {
                controller.CompleteLevel();
            });

            // Runs when the pulse ends, just after the door tween starts rather than after it
            // finishes.
            enabled = false;
        });
    }
}

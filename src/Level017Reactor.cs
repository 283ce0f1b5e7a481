/*
 * Runs the reactor as three taps in order. The first tap opens reactorCap. A tap with the battery
 * item selected consumes the battery and tweens it into place. A tap once battery's collider is
 * disabled closes the cap, raises the door and completes the level. IsClosed marks the first step.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level017Reactor : MonoBehaviour, IPointerClickHandler
{
    public Transform reactorCap;
    public Transform battery;
    public Transform door;

    public Entity batteryEntity;
    public LocationController controller;

    public bool IsClosed { get; private set; }

    void Start()
    {
        IsClosed = true;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

        if (IsClosed)
        {
            IsClosed = false;
            AudioManager.Instance.PlaySound("CreakMetal");
            reactorCap.DORotate(new Vector3(0, 0, 295), 1f);
        }
        else if (!IsClosed && selCell != null && selCell.GetEntity().Equals(batteryEntity))
        {
            // use the battery
            batteryEntity.Use();
            AudioManager.Instance.PlaySound("Tap");
            battery.DOScale(1f, 0.5f).OnComplete(() => {
                battery.DOScale(0.7f, 0.3f);
            });
            battery.DOMove(new Vector3(-0.25f, transform.position.y - 0.3f, -0.1f), 0.8f);
            GetComponent<Collider2D>().enabled = false;
        }
        else if (!IsClosed && !battery.GetComponent<Collider2D>().enabled)
        {
            // close the cap
            AudioManager.Instance.PlaySound("CreakMetal");
            reactorCap.DORotate(new Vector3(0, 0, 0), 1f).OnComplete(() => {
                AudioManager.Instance.PlaySound("OpeningShutters");
                door.DOLocalMoveY(3.9f, 1).OnComplete(() =>
                {
                    controller.CompleteLevel();
                });
            });
            GetComponent<Collider2D>().enabled = false;
        }
    }
}

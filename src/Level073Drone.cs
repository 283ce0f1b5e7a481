/*
 * Toggles the drone hatch open and shut with taps, and accepts the battery from the inventory
 * while the hatch is open. isActive records whether the hatch is shown. Once battaryEntity
 * compares equal to null, the next tap with nothing selected closes everything, shows the title
 * and disables the drone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level073Drone : MonoBehaviour, IPointerClickHandler
{
    public Entity battaryEntity;
    public SpriteRenderer openedDrone;
    public SpriteRenderer battaryInDrone;
    public SpriteRenderer title;
    bool isActive;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isActive)
        {
            AudioManager.Instance.PlaySound("Tap");

            openedDrone.DOFade(1f, .5f);
            isActive = true;
        }
        else
        {
            // With a different item selected nothing happens. After the battery is fitted,
            // isActive stays true, so the hatch remains open.
            InventoryCell cell = InventoryController.Instance.GetSelectedCell();
            if (cell != null)
            {
                if (cell.GetEntity().Equals(battaryEntity))
                {
                    battaryEntity.transform.DOScale(150f, .5f).OnComplete(delegate
                    {
                        battaryEntity.transform.DOScale(70f, .3f);
                    });
                    battaryEntity.transform.DORotate(new Vector3(0f, 0f, 35f), .8f);
                    battaryEntity.transform.DOMove(new Vector3(transform.position.x + 0.45f, transform.position.y - 1.8f, -0.1f), .8f).OnComplete(delegate
                    {
                        AudioManager.Instance.PlaySound("Electricity");
                        battaryEntity.Use();
                        battaryInDrone.DOFade(1f, .5f);
                    });
                }
            }
            else
            {
                if (cell == null && battaryEntity != null)
                {
                    AudioManager.Instance.PlaySound("Tap");

                    openedDrone.DOFade(0f, .5f);
                    isActive = false;
                }
                else if (cell == null && battaryEntity == null)
                {
                    AudioManager.Instance.PlaySound("Tap");

                    openedDrone.DOFade(0f, .5f);
                    battaryInDrone.DOFade(0f, .5f);
                    title.DOFade(1f, .5f).SetDelay(.3f);
                    GetComponent<Collider2D>().enabled = false;
                    enabled = false;
                }
            }
        }
    }
}

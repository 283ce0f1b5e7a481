/*
 * Breaks the door in stages. Three pistol clicks each show one bullet hole, and the pistol is used
 * up on the third. The clout entity then clears the holes and swaps in the broken sprite. A click
 * with nothing selected on the broken door completes the level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level022Door : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer[] holes;
    public Entity pistolEntity, cloutEntity;

    private int count;
    public Sprite brokenDoor;

    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(pistolEntity))
        {
            AudioManager.Instance.PlaySound("ColtShoot");
            holes[count].DOFade(1, 0.3f);
            // count goes 0, 1, 2, and the third shot sets it to 3 and consumes the pistol, which
            // unlocks the clout branch.
            if (count < 2)
            {
                count++;
            }
            else if (count == 2)
            {
                count++;
                pistolEntity.Use();
            }
            GameManager.Instance.currentLocationController.Shake(0.5f, 0.1f);
        }
        else if (count == 3 && cell != null && cell.GetEntity().Equals(cloutEntity))
        {
            cloutEntity.Use();
            for (int i = 0; i < holes.Length; i++)
            {
                holes[i].DOFade(0, 0.2f);
            }
            AudioManager.Instance.PlaySound("Glass");
            GetComponent<SpriteRenderer>().sprite = brokenDoor;
        }
        else if (cell == null && GetComponent<SpriteRenderer>().sprite == brokenDoor)
        {
            controller.CompleteLevel();
        }
    }
}

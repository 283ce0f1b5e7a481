/*
 * Opens the holster with the key entity: the key is used up and the holster and pistol sprites
 * fade in over one second. Only when that fade ends are the holster's collider and this script
 * turned off and the pistol's collider enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Holster with pistol.
public class Level022Holster : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;

    public SpriteRenderer pistol;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            keyEntity.Use();
            AudioManager.Instance.PlaySound("ScissorsCut");
            GetComponent<SpriteRenderer>().DOFade(1, 1);
            pistol.DOFade(1, 1).OnComplete(delegate
            {
                GetComponent<Collider2D>().enabled = false;
                pistol.GetComponent<Collider2D>().enabled = true;
                enabled = false;
            });
        }
    }
}

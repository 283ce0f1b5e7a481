/*
 * Cools the filled mould when it is clicked with the mould selected. The mould is consumed at once
 * and steam plays. The key sprite fades in over 0.3 seconds, then the key is pushed into the
 * inventory and this handler is disabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level038Water : MonoBehaviour, IPointerClickHandler
{
    public Entity formWithMetal;
    public Entity keyEntity;
    public ParticleSystem steam;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell inventoryCell = InventoryController.Instance.GetSelectedCell();

        if (inventoryCell != null && inventoryCell.GetEntity().Equals(formWithMetal))
        {
            AudioManager.Instance.PlaySound("Steam");
            formWithMetal.Use();
            steam.Play();
            keyEntity.GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(() =>
            {
                keyEntity.PushToInventory(false);
                enabled = false;
            });
        }
    }
}

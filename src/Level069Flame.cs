/*
 * Puts out the flame with the bag of water. A click with that item selected consumes it and fades
 * in the bag, the splash, this object's sprite and the key, plays steam, and enables the key's
 * collider once the key is fully shown. After the bag's one-second fade, the bag and splash fade
 * back out and the flame stops taking clicks.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level069Flame : MonoBehaviour, IPointerClickHandler
{
    public Entity bagWithWaterEntity;
    public SpriteRenderer key;
    public SpriteRenderer bagWithWater;
    public SpriteRenderer waterSplat;
    public ParticleSystem steam;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(bagWithWaterEntity))
        {
            bagWithWaterEntity.Use();
            // OnStart runs when the bag fade begins, so the other fades run alongside it rather
            // than after it.
            bagWithWater.DOFade(1, 1).OnStart
            (delegate
            {
                waterSplat.DOFade(1, 1);
                GetComponent<SpriteRenderer>().DOFade(1, 1);
                key.DOFade(1, 1).OnComplete(delegate { key.GetComponent<Collider2D>().enabled = true; });
                AudioManager.Instance.PlaySound("Steam");
                steam.Play();
            }
            ).OnComplete
            (
                            delegate
                            {
                                // The splash fade starts with the bag fade-out, so both clear
                                // together.
                                bagWithWater.DOFade(0, 1).OnStart(delegate { waterSplat.DOFade(0, 1); });
                                GetComponent<Collider2D>().enabled = false;
                                enabled = false;
                            }
            );
        }
    }
}

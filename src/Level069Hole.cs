/*
 * Uses rogEntity on the hole to fill a bag with water. With that item selected, a click flies the
 * item beside the hole and pushes it 0.4 units left into place, then consumes it and shows this
 * object's sprite. Half a second later the empty bag fades out while the filled bag fades in, and
 * a splash appears at 0.6 s. Once the bag is full, the water shows, the splash clears and the
 * filled bag's collider is enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level069Hole : MonoBehaviour, IPointerClickHandler
{
    public Entity rogEntity;
    public SpriteRenderer water;
    public SpriteRenderer splatWater;
    public SpriteRenderer bagWithWater;
    public SpriteRenderer bag;
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(rogEntity))
        {
            rogEntity.transform.DOScale(150, 0.5f).OnComplete(delegate { rogEntity.transform.DOScale(90, 0.3f); });
            rogEntity.transform.DORotate(new Vector3(0, 0, 0), 0.8f);
            rogEntity.transform.DOMove(new Vector3(transform.position.x + 0.5f, transform.position.y + 0.25f, -0.1f), 0.8f).OnComplete
            (
                    delegate
                    {
                        // The sound plays as the push starts, marking contact with the hole.
                        rogEntity.transform.DOMove(new Vector3(transform.position.x + 0.1f, transform.position.y + 0.25f, -0.1f), 0.3f).OnStart(delegate { AudioManager.Instance.PlaySound("Blow"); }).OnComplete
                        (
                           delegate
                           {
                               GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
                               rogEntity.Use();
                               // The bag fade takes 1.5 s including its delay, and only then does
                               // the water appear and the splash begin fading.
                               bagWithWater.DOFade(1, 1).SetDelay(0.5f).OnComplete
                                (
                                    delegate
                                    {
                                        water.DOFade(1, 1);
                                        // The collider waits for the splash to clear, so the bag
                                        // can be taken only once the animation is over.
                                        splatWater.DOFade(0, 1).SetDelay(0.3f).OnComplete(delegate { bagWithWater.GetComponent<Collider2D>().enabled = true; });
                                    }
                                );
                               bag.DOFade(0, 1).SetDelay(0.5f);
                               // The splash starts at 0.6 s and is fully shown by 1.0 s, before
                               // the filled bag's fade finishes at 1.5 s.
                               splatWater.DOFade(1, 0.4f).SetDelay(0.6f).OnStart(delegate { AudioManager.Instance.PlaySound("Water2"); });
                               // Turned off right away while the tweens still run, so a second
                               // click cannot restart the sequence.
                               GetComponent<Collider2D>().enabled = false;
                               enabled = false;
                           }
                        );
                    }
            );
        }
    }
}

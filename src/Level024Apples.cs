/*
 * Cuts down the apple with the selected knife entity. The knife grows, tilts and moves above this
 * object. Then the cut sound plays, this sprite and the apple fade in after 0.2 s, and the knife
 * moves off and is used up.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Picking an apple.
public class Level024Apples : MonoBehaviour, IPointerClickHandler
{
    public Entity knifeEntity;
    public SpriteRenderer apple;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(knifeEntity))
        {
            // Scaling to 150 and back to 100 gives the knife a brief pop while it travels.
            knifeEntity.transform.DOScale(150, 0.5f).OnComplete(delegate
            {
                knifeEntity.transform.DOScale(100, 0.3f);
            });
            knifeEntity.transform.DORotate(new Vector3(0, 0, -10), 0.8f);
            knifeEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y + 0.25f), 0.8f).OnComplete(delegate {

                AudioManager.Instance.PlaySound("CottonRip");
                GetComponent<SpriteRenderer>().DOFade(1, 0.6f).SetDelay(0.2f);
                apple.DOFade(1, 0.6f).SetDelay(0.2f).OnComplete(delegate {

                    apple.GetComponent<Collider2D>().enabled = true;
                });
                knifeEntity.transform.DOMove(new Vector2(transform.position.x - 0.7f, transform.position.y + 0.45f), 0.8f).OnComplete(delegate {

                    knifeEntity.Use();
                });
                // The collider goes off only when the knife arrives, and the apple becomes
                // clickable only after its fade has completed.
                GetComponent<Collider2D>().enabled = false;
            });
        }
    }
}

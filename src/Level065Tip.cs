/*
 * Lets the knife entity cut a tear here. The knife is grown, turned and set at a start point, then
 * drawn across. As the cut begins, the tear sprite fades in with a rip sound, and the knife is
 * used up when the cut ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level065Tip : MonoBehaviour, IPointerClickHandler
{
    public Entity knifeEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(knifeEntity))
        {
            // Collider and script disabled at once so the tear cannot be cut again.
            GetComponent<Collider2D>().enabled = false;
            enabled = false;
            knifeEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                knifeEntity.transform.DOScale(60, 0.3f);
            });
            knifeEntity.transform.DORotate(new Vector3(0,0,100), 0.8f);
            // The start point is (+0.13, +0.27) from this object; the cut then ends at (+0.6,
            // -0.2) over 0.8s.
            knifeEntity.transform.DOMove(new Vector2(transform.position.x + 0.13f, transform.position.y + 0.27f), 0.8f).OnComplete(()=> 
            {
                knifeEntity.transform.DOMove(new Vector2(transform.position.x + 0.6f, transform.position.y - 0.2f), 0.8f).OnStart(()=> 
                {
                    // OnStart fires when the cut move begins, and the 0.3s delay makes the tear
                    // appear only partway through the cut.
                    GetComponent<SpriteRenderer>().DOFade(1, 0.4f).SetDelay(0.3f);
                    AudioManager.Instance.PlaySound("CottonRip");
                })
                .OnComplete(()=> {
                    knifeEntity.Use();
                });
            });
        }
    }
}

/*
 * Lets the apple entity lure the pig away, but only while the pig is fully opaque (alpha exactly
 * 1). The apple moves onto the key, the pig fades, and the apple is used up. The key then slides
 * to its local spot, this script switches off and its Entity component turns on.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Key near shepherd.
public class Level024Key : MonoBehaviour, IPointerClickHandler
{
    public Entity appleEntity;

    public SpriteRenderer pig;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (pig.color.a == 1 && cell != null && cell.GetEntity().Equals(appleEntity))
        {
            appleEntity.transform.DOScale(150, 0.5f).OnComplete(delegate
            {
                appleEntity.transform.DOScale(100, 0.3f);
            });
            appleEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y), 0.8f).OnComplete(delegate
            {
                pig.DOFade(0, 0.5f);
                appleEntity.Use();
                transform.DOLocalMove(new Vector3(0.35f, -1.34f, -0.1f), 0.5f).OnComplete(delegate
                {
                    enabled = false;
                    GetComponent<Entity>().enabled = true;
                });
            });
        }
    }
}

/*
 * Cuts open this pillow with the knife item. The knife is tweened to the pillow, and then the
 * pillow sprite and the key fade in while the knife slides to 0.8 right of the pillow. When the
 * slide ends, the knife is consumed and the key's collider is enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level015Pillow : MonoBehaviour, IPointerClickHandler
{
	public Entity knifeEntity;
    public Entity keyEntity;

	public void OnPointerClick(PointerEventData eventData)
	{
		var selCell = InventoryController.Instance.GetSelectedCell();

		if (selCell != null && selCell.GetEntity().Equals(knifeEntity))
        {
			knifeEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
				knifeEntity.transform.DOScale(100, 0.3f);
			});
			knifeEntity.transform.DORotate(new Vector3(0, 0, 110), 0.8f);
			knifeEntity.transform.DOMove(new Vector2(transform.position.x + 0.2f, transform.position.y + 0.2f), 0.8f).OnComplete(() => {
                GetComponent<SpriteRenderer>().DOFade(1, 0.4f).SetDelay(0.4f);
                keyEntity.GetComponent<SpriteRenderer>().DOFade(1, 0.4f).SetDelay(0.4f);
                // The rip sound is delayed 0.15 s through Invoke, so it plays during the knife's
                // 0.3 s wait before it slides.
                Invoke("PlaySound", 0.15f);
                knifeEntity.transform.DOMoveX(transform.position.x + 0.8f,0.5f).SetDelay(0.3f).OnComplete(() => { 
                    knifeEntity.Use();
                    keyEntity.GetComponent<Collider2D>().enabled = true;
                });
                GetComponent<Collider2D>().enabled = false;
			});
        }
    }

    void PlaySound()
    {
        AudioManager.Instance.PlaySound("CottonRip");
    }
}

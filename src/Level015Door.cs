/*
 * With the key item selected, a tap tweens the key to 0.2 right of this door. On arrival it plays
 * the unlock sound, consumes the key, completes the level, and disables this collider and
 * component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level015Door : MonoBehaviour, IPointerClickHandler
{
	public Entity keyEntity;
	public LocationController controller;

	public void OnPointerClick(PointerEventData eventData)
	{
		var selCell = InventoryController.Instance.GetSelectedCell();

		if (selCell != null && selCell.GetEntity().Equals(keyEntity))
        {
			keyEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
				keyEntity.transform.DOScale(100, 0.3f);
			});
			keyEntity.transform.DORotate(new Vector3(0, 0, -60), 0.8f);
			keyEntity.transform.DOMove(new Vector2(transform.position.x + 0.2f, transform.position.y), 0.8f).OnComplete(() => {
				AudioManager.Instance.PlaySound("Unlock");
				keyEntity.Use();
                controller.CompleteLevel();
                GetComponent<Collider2D>().enabled = false;
				enabled = false;
			});
        }
    }
}

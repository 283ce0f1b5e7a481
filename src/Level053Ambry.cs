/*
 * Accepts the key inventory item on the ambry. With the key selected, a tap resets the tutorial,
 * disables this component and tweens the key to a point offset +0.22, +0.28 from the ambry at -70
 * degrees. When the move ends, the key is used and the ambry sprite fades out.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level053Ambry : MonoBehaviour, IPointerClickHandler 
{
	// Inspector
	public Entity keyEntity;

	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		
		if (cell != null && cell.GetEntity ().Equals (keyEntity))
		{
			TutorialController.Instance.Reset();
			// Disabled at once, so another tap during the key's move starts nothing.
			enabled = false;

			keyEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
			{
				keyEntity.transform.DOScale (100, 0.3f);
			});
			keyEntity.transform.DORotate (new Vector3 (0, 0, -70), 0.8f);
			keyEntity.transform.DOMove (new Vector2 (transform.position.x + 0.22f, transform.position.y + 0.28f), 0.8f).OnComplete (() => 
			{
				AudioManager.Instance.PlaySound ("Unlock");
				keyEntity.Use ();
				GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
			});
		}
	}
}

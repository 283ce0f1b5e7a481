/*
 * Accepts the key item on the lock. The key tweens to a point offset +0.2, -0.2 from the lock,
 * rotating to 280. The lock's collider then turns off, its sprite fades, the key is used, and 0.3
 * s later OpenThisDoor fades the tip and completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level054Lock : MonoBehaviour, IPointerClickHandler
{
	// Inspector
	public LocationController controller;
	public Entity keyEntity;
	public SpriteRenderer tip;

	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		
		if (cell != null && cell.GetEntity ().Equals (keyEntity))
		{
			keyEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
			{
				keyEntity.transform.DOScale(100, 0.3f);
			});
			keyEntity.transform.DORotate (new Vector3 (0, 0, 280), 0.8f);
			keyEntity.transform.DOMove (new Vector2 (transform.position.x + 0.2f, transform.position.y - 0.2f), 0.8f).OnComplete (() => 
			{
				GetComponent<Collider2D>().enabled = false;
				GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.3f);
				AudioManager.Instance.PlaySound ("Unlock");
				
				keyEntity.Use ();
				// Invoke finds the method by its name string, so renaming OpenThisDoor means
				// changing this string too; the 0.3 s delay matches the lock's fade.
				Invoke("OpenThisDoor", 0.3f);
			});
		}
	}

	private void OpenThisDoor ()
	{
		tip.DOFade (0f, 0.8f);
		controller.CompleteLevel ();
	}
}

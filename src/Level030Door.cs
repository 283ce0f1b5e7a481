/*
 * Opens the door with the key: when the selected cell holds keyEntity, a click resets the tutorial
 * and flies the key to the door with a scale pop and a -70 degree turn. It then plays the unlock
 * sound, consumes the key, disables this collider and completes the level 0.3 s later.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level030Door : MonoBehaviour, IPointerClickHandler
{
	public LocationController controller;
	public Entity keyEntity;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		if (cell != null && cell.GetEntity ().Equals (keyEntity)) 
		{
            TutorialController.Instance.Reset();
            keyEntity.transform.DOScale (150, 0.5f).OnComplete (delegate {
				keyEntity.transform.DOScale (100, 0.3f);
			});
			keyEntity.transform.DORotate(new Vector3(0, 0, -70), 0.8f);
			// The target is 0.2 right of and 0.2 below the door's own position.
			keyEntity.transform.DOMove (new Vector2 (transform.position.x + 0.2f, transform.position.y - 0.2f), 0.8f).OnComplete (delegate {
				AudioManager.Instance.PlaySound ("Unlock");
				keyEntity.Use ();
				GetComponent<Collider2D> ().enabled = false;
				Invoke ("OpenThisDoor", 0.3f);
			});
		}
	}

	void OpenThisDoor()
	{
		controller.CompleteLevel ();
	}
}

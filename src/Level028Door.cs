/*
 * Unlocks the dark room with the key: when the selected cell holds keyEntity, a click consumes it,
 * stops and hides the lamp, grows the darkness sprite to scale 6 over a second and completes the
 * level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level028Door : MonoBehaviour, IPointerClickHandler
{
	public Entity keyEntity;
	public LocationController controller;
	public Level028LampController lamp;
	public SpriteRenderer darkness;

	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		
		if (cell != null && cell.GetEntity ().Equals (keyEntity)) 
		{
			AudioManager.Instance.PlaySound ("Unlock");
			keyEntity.Use();
			lamp.enabled = false;
			// The lamp component is disabled first so its Update does not write _Light again after
			// it is zeroed.
			lamp.rend.material.SetVector ("_Light", new Vector4 (0, 0, 0, 0));
			lamp.gameObject.SetActive (false);
			darkness.transform.DOScale (6, 1f);
			controller.CompleteLevel();
			enabled = false;
		}
	}
}

/*
 * Inserts the battery: when the selected cell holds batteryEntity, a click flies it just right of
 * the light with a scale pop and a 50 degree turn. It then plays a hit sound, consumes the battery
 * and fades the light sprite in after 0.1 s.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level032Light : MonoBehaviour, IPointerClickHandler 
{
	public Entity batteryEntity;
	public SpriteRenderer light;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		if (cell != null && cell.GetEntity ().Equals (batteryEntity)) 
		{
			// The 0.5 s pop to 150 and 0.3 s settle to 50 finish within the 0.8 s move.
			batteryEntity.transform.DOScale (150, 0.5f).OnComplete (delegate {
				batteryEntity.transform.DOScale (50, 0.3f);
			});
			batteryEntity.transform.DORotate(new Vector3(0, 0, 50), 0.8f);
			batteryEntity.transform.DOMove (new Vector2 (transform.position.x + 0.1f, transform.position.y + 0.02f), 0.8f).OnComplete (delegate {
				AudioManager.Instance.PlaySound ("AxeHit");
				batteryEntity.Use ();
				light.DOFade(1, 0.5f).SetDelay(0.1f);
				enabled = false;
			});
		}
	}
}

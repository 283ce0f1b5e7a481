/*
 * Feeding the selected fish to the cat cross-fades to the cat-with-fish sprite, then enables the
 * key collider and hides this object. The component is disabled as soon as the fish is used.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level030Cat : MonoBehaviour, IPointerClickHandler 
{
	public Entity fishEntity;
	public Collider2D key;
	public SpriteRenderer cat;
	public SpriteRenderer catWithFish;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();

		if (cell != null && cell.GetEntity ().Equals (fishEntity)) 
		{
			fishEntity.Use ();
			cat.DOFade (0, 0.5f);
			catWithFish.DOFade (1, 0.5f).OnComplete (delegate {
				key.enabled = true;
				gameObject.SetActive (false);
			});
			AudioManager.Instance.PlaySound ("Cat");
			enabled = false;
		}
	}
}

/*
 * Using the finished rod on the water fades in every sprite in objects and enables the collider of
 * the first one. It then turns off the water's own collider and consumes the rod, so objects needs
 * at least one entry.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level030Water : MonoBehaviour, IPointerClickHandler 
{
	public Entity UdochkaEntityResult;
	public SpriteRenderer[] objects;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		if (cell != null && cell.GetEntity ().Equals (UdochkaEntityResult)) 
		{
			AudioManager.Instance.PlaySound ("Tap");
			for (int i = 0; i < objects.Length; i++) 
			{
				objects[i].DOFade(1, 0.5f);
			}
			objects[0].GetComponent<Collider2D>().enabled = true;
			GetComponent<Collider2D>().enabled = false;
			UdochkaEntityResult.Use();
			enabled = false;
		}
	}
}

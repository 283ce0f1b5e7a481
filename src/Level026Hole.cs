/*
 * Takes the ball from the inventory: when the selected cell holds ballEntity, a click animates the
 * item onto the hole. It then activates the scene ball, consumes the item and disables this
 * collider so the ball cannot be placed twice.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level026Hole : MonoBehaviour, IPointerClickHandler
{
	public Entity ballEntity;
	public Transform ball;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		
		if (cell != null && cell.GetEntity ().Equals (ballEntity)) 
		{
			AudioManager.Instance.PlaySound ("Tap");
			// The scale pops to 150 and settles at 60; the 0.5 + 0.3 s pop fits inside the 0.8 s
			// move.
			ballEntity.transform.DOScale (150, 0.5f).OnComplete (delegate {
				ballEntity.transform.DOScale (60, 0.3f);
			});
			ballEntity.transform.DOMove (new Vector2 (ball.transform.position.x - 0.05f, ball.transform.position.y), 0.8f).OnComplete (delegate {
				ball.gameObject.SetActive (true);
				ballEntity.Use ();
				GetComponent<Collider2D> ().enabled = false;
			});
		}
	}
}

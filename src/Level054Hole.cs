/*
 * Accepts the hammer inventory item on the hole. The hammer scales up and settles at 80 while
 * moving beside the hole, then swings to 50 degrees. When the swing ends, the hole sprite and the
 * key fade in, the hammer is used, and the key's collider turns on once its fade finishes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using SmartLocalization;
using System;

public class Level054Hole : MonoBehaviour, IPointerClickHandler
{
	public SpriteRenderer key;
	public Entity hammerEntity;

	public void OnPointerClick (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		
		if (cell != null && cell.GetEntity ().Equals (hammerEntity))
		{		
			
			hammerEntity.transform.DOScale (150, 0.5f).OnComplete (() =>
            {
                hammerEntity.transform.DOScale (80, 0.3f);
			});
			hammerEntity.transform.DOMove (new Vector2 (transform.position.x + 0.4f, transform.position.y + 0.1f), 0.8f).OnComplete (() => 
			{
				// The swing starts only after the 0.8 s move ends, unlike the other items, which
				// rotate during the move.
				hammerEntity.transform.DORotate (new Vector3(0, 0, 50), 0.2f).OnComplete (() =>
				{
					GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.5f);
					key.GetComponent<SpriteRenderer> ().DOFade (1.0f, 0.5f).OnComplete (() =>
					{
						key.GetComponent<Collider2D>().enabled = true;
					});

					AudioManager.Instance.PlaySound("Blow");
					hammerEntity.Use ();
				});
			});
		}
	}
}

/*
 * Clicking with mirrorEntity selected in the inventory uses it and fades every mirror part in.
 * Disabling the component then stops the event system from sending it further clicks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level045Mirror : MonoBehaviour, IPointerClickHandler {
	
	public Entity mirrorEntity;
	public SpriteRenderer[] mirrorPart;
	
	public void OnPointerClick(PointerEventData eventData)
	{
		InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
		if(selectedCell != null)
		{
			if(selectedCell.GetEntity().Equals(mirrorEntity))
			{
				AudioManager.Instance.PlaySound("AxeHit");
				mirrorEntity.Use();
				for(int i = 0; i < mirrorPart.Length; i++)
				{
					mirrorPart[i].DOFade(1, 0.5f);
				}
				enabled = false;
			}
		}
	}
}

/*
 * Lets the player drag the poker from the inventory, heat it at the fire and melt handle ice with
 * it. OnPointerDown arms the drag only when the poker is the selected item, and OnDrag follows the
 * pointer. OnEndDrag hides the poker and deselects the cell. Update turns time near the fire into
 * heat, shown as the alpha of hot, and then spends heat to fade any iced handle the poker touches.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level029Poker : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler
{
	public Entity pokerEntity;
	public Transform poker;
	public Transform fire;
	public Transform[] handles;
	public SpriteRenderer hot;
	private bool isRight;
	/// <summary>
	/// Heat is counted in seconds and grows while below 2; hot's alpha is timeToHot / 2, so 1 s at
	/// the fire gives alpha 0.5.
	/// </summary>
	public float timeToHot { get; set;}
	private bool isPlaySound;
	
	public void OnPointerDown (PointerEventData eventData)
	{
		InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
		if (cell != null && cell.GetEntity ().Equals (pokerEntity)) 
		{
			AudioManager.Instance.PlaySound ("Tap");
			isRight = true;
			hot.color = new Color(1f, 1f, 1f, 0f);
			// Each new grab starts cold, so heat never carries over between drags.
			timeToHot = 0;
			poker.gameObject.SetActive (true);

			Vector3 newPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// The poker is drawn 1.3 right of and 0.3 above the pointer, at z -1.2.
			poker.position = new Vector3 (newPos.x + 1.3f, newPos.y + 0.3f, -1.2f);
		}
	}

	public void OnDrag (PointerEventData eventData)
	{
		if (isRight) 
		{
			Vector3 newPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			poker.position = new Vector3 (newPos.x + 1.3f, newPos.y + 0.3f, -1.2f);
		}
	}

	public void OnEndDrag (PointerEventData eventData)
	{
		if (isRight) 
		{
			isRight = false;
			poker.gameObject.SetActive (false);
			InventoryCell cell = InventoryController.Instance.GetSelectedCell ();
			if (cell != null) {
				cell.Deselect ();
			}
		}
	}

	void Update () 
	{
		if (isRight) 
		{
			// закаливание
			if (Vector2.Distance (poker.transform.position, fire.position) < 0.5f) 
			{
				if (timeToHot < 2f) {
					timeToHot += Time.deltaTime;
					hot.color = new Color(1f, 1f, 1f, timeToHot/2);
				}
			}
			else if(timeToHot > 0)
			{
				// Away from the fire, heat drops at half the rate it was gained: from 2, cooling
				// alone takes 4 s.
				timeToHot -= Time.deltaTime/2;
				hot.color = new Color(1f, 1f, 1f, timeToHot/2);

				for (int i = 0; i < handles.Length; i++) 
				{
					if(Vector2.Distance(poker.position, handles[i].position) < 0.5f)
					{
						if(hot.color.a > 0)
						{
							if(handles[i].GetComponent<SpriteRenderer>().color.a > 0)
							{
								// isPlaySound keeps Steam to one play per cooling spell; it resets
								// only when heat is no longer above zero.
								if(!isPlaySound)
								{
									isPlaySound = true;
									AudioManager.Instance.PlaySound ("Steam");
								}

								// Touching an iced handle drains an extra deltaTime/2, so melting
								// cools the poker twice as fast; the handle loses alpha at that
								// same rate.
								timeToHot -= Time.deltaTime/2;
								float alpha = handles[i].GetComponent<SpriteRenderer>().color.a - Time.deltaTime/2;
								handles[i].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
							}
						}
					}
				}
			}
			else
			{
				isPlaySound = false;
			}
		}
	}
}

/*
 * A handle can be turned only once its ice has faded below alpha 0.1. The click clears the ice,
 * flips the sprite, disables the collider and asks the controller to check all handles.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level029Handle : MonoBehaviour, IPointerClickHandler 
{
	public SpriteRenderer ice;
	public SpriteRenderer handle;
	public Level029HandleController handleController;
	
	public void OnPointerClick (PointerEventData eventData)
	{
		if (ice.color.a < 0.1f) 
		{
			AudioManager.Instance.PlaySound ("Tap");
			ice.color = new Color (1f, 1f, 1f, 0f);
			handle.flipY = true;
			// The disabled collider is how the controller counts this handle as done.
			GetComponent<Collider2D> ().enabled = false;
			handleController.CheckHandles ();
			enabled = false;
		}
	}
}

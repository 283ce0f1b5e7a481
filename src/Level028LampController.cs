/*
 * Drags a lamp whose local position feeds the _Light vector of rend's material each frame. The key
 * collider is enabled only while the lamp is within 0.7 units of it, so the key can be clicked
 * only when it is lit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level028LampController : MonoBehaviour, IDragHandler, IPointerDownHandler
{
	public SpriteRenderer rend;
	public Collider2D key;
	
	void Update () 
	{
		// The light centre is one unit below the lamp, with 2.5 in w; with the lamp at local (0,
		// 2) the shader gets (0, 1, 0, 2.5).
		rend.material.SetVector ("_Light", new Vector4 (transform.localPosition.x, transform.localPosition.y - 1, 0f, 2.5f));

		if (key != null) 
		{
			if (Vector2.Distance (transform.position, key.transform.position) < 0.7f) 
			{
				key.enabled = true;
			}
			else
			{
				key.enabled = false;
			}
		}
	}

	public void OnDrag (PointerEventData eventData)
	{
		Vector3 newPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// Keeps the lamp one unit above the pointer, at a fixed z of -0.05.
		transform.position = new Vector3 (newPos.x, newPos.y + 1, -0.05f);
	}

	public void OnPointerDown (PointerEventData eventData)
	{
		AudioManager.Instance.PlaySound ("Tap");
	}
}

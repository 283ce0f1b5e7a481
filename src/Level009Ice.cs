/*
 * Melts the ice while it is held. Each frame the pointer is down, alpha counts down from 2 by
 * elapsed time, and the sprite alpha is set to half of it. About two seconds of total holding,
 * even across several presses, clears the ice. The handle's collider is then enabled and this
 * component stops.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level009Ice : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	private bool isPressed;
    public Collider2D handleEntity;
    private float alpha = 2f;
    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerDown(PointerEventData eventData){
		isPressed = true;
        AudioManager.Instance.PlaySound("Steam");
    }

    public void OnPointerUp(PointerEventData eventData){
		isPressed = false;
    }

    void Update() {
		if (isPressed && GetComponent<SpriteRenderer>().color.a > 0f) {
            alpha -= Time.deltaTime;
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha / 2);
		}
        else if (GetComponent<SpriteRenderer>().color.a <= 0f)
        {
            handleEntity.enabled = true;
            enabled = false;
        }
    }
}

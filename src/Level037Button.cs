/*
 * A single click raises the parts board through ShowField, beeps, and disables both the collider
 * and this component so it can't fire again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level037Button : MonoBehaviour, IPointerClickHandler {

    public Level037PartsController partsController;

    public void OnPointerClick(PointerEventData eventData)
    {
        partsController.ShowField();
        AudioManager.Instance.PlaySound("Beep");
        GetComponent<Collider2D>().enabled = false;
        this.enabled = false;
    }
}

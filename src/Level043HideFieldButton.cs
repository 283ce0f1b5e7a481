/*
 * Forwards each click to Level043Field.Field, so the toggle works while the field object's own
 * collider is off.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level043HideFieldButton : MonoBehaviour, IPointerClickHandler
{
    public Level043Field fieldController;

    public void OnPointerClick(PointerEventData eventData)
    {
        fieldController.Field ();
    }
}

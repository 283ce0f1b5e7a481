/*
 * Each click passes idBtn and this button's SpriteRenderer to player.Click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level048Button : MonoBehaviour, IPointerClickHandler
{
    public Level048Player player;
    public int idBtn;

	public void OnPointerClick(PointerEventData eventData)
    {
        player.Click(idBtn, GetComponent<SpriteRenderer>());
    }
}

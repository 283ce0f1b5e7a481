/*
 * A tap drops the clothes off the rack, fading the floor copy in, and turns on this object's
 * Entity.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level062Rack : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer clothesOnFloor;
    public SpriteRenderer clothesOnRack;

    public void OnPointerClick(PointerEventData eventData)
    {
        clothesOnRack.transform.DOLocalMoveY(-1, 0.4f);
        // OnStart fires after the 0.3s delay, so the sound, the fade of the clothes on the rack
        // and the switch to the Entity all happen then, not at the tap.
        clothesOnFloor.DOFade(1, 0.4f).SetDelay(0.3f).OnStart(()=> 
        {
            AudioManager.Instance.PlaySound("Blow");
            clothesOnRack.DOFade(0, 0.4f);
            GetComponent<Entity>().enabled = true;
            enabled = false;
        });
    }
}

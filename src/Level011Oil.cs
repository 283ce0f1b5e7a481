/*
 * Reacts to taps on this sprite according to the selected inventory item. With the screw selected,
 * the screw is tweened into screwHole and consumed, and then this sprite fades to full opacity.
 * Once the sprite is fully opaque, the empty bottle can be used: it is consumed, the full bottle
 * fades in, and the full bottle is later pushed into the inventory. The sprite's alpha links the
 * two steps.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level011Oil : MonoBehaviour, IPointerClickHandler 
{
    public Entity screwEntity;
    public Entity bottleEntityEmpty;
    public Entity bottleEntityFull;
	public Transform screwHole;

    public void OnPointerClick(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

        if(selCell!=null && selCell.GetEntity().Equals(screwEntity))
        {
            screwEntity.transform.DOScale(150, 0.5f).OnComplete(() => { screwEntity.transform.DOScale(80, 0.3f); }); 
            screwEntity.transform.DORotate(new Vector3(0,0,-25), 0.8f);
            // The screw moves in two stages. It first travels to 0.8 left of and 0.2 above the
            // hole, then takes a short 0.2 s push to 0.4 left and 0.08 above, where the hit sound
            // plays.
            screwEntity.transform.DOMove(new Vector2(screwHole.transform.position.x - 0.8f, screwHole.transform.position.y + 0.2f), 0.8f).OnComplete(() => {
                screwEntity.transform.DOMove(new Vector2(screwHole.transform.position.x - 0.4f, screwHole.transform.position.y + 0.08f), 0.2f).OnComplete(() => {
                    AudioManager.Instance.PlaySound("AxeHit");
                    screwEntity.Use();
                    GetComponent<SpriteRenderer>().DOFade(1, 1);
                });
            });
        }
        else if (selCell != null && selCell.GetEntity().Equals(bottleEntityEmpty))
        {
            // This check passes only after the screw step's fade has reached full opacity, so a
            // tap during that fade does nothing.
            if (GetComponent<SpriteRenderer>().color.a == 1)
            {
                AudioManager.Instance.PlaySound("Tap");
                bottleEntityEmpty.Use();
                bottleEntityFull.GetComponent<SpriteRenderer>().DOFade(1, 1);
                // Fading to 0.8 takes the alpha off 1, which keeps this branch from running a
                // second time.
                GetComponent<SpriteRenderer>().DOFade(0.8f,1).SetDelay(1).OnComplete(() => { 
                    bottleEntityFull.PushToInventory();
                });
            }
        }
    }
}

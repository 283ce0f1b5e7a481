/*
 * Lets the rack entity break through a crack once the board on the floor is fully visible. The
 * rack is swung into the crack, then the crack's own sprite and a hidden key fade in. The key's
 * collider is turned on only when its fade ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level062Crack : MonoBehaviour, IPointerClickHandler
{
    public Entity rackEntity;

    public SpriteRenderer boardOnFloor;
    public SpriteRenderer key;

    public void OnPointerClick(PointerEventData eventData)
    {
        // Alpha reaches exactly 1 only when a fade to 1 has completed.
        if(boardOnFloor.color.a == 1)
        {
            InventoryCell cell = InventoryController.Instance.GetSelectedCell();
            if (cell != null && cell.GetEntity().Equals(rackEntity))
            {
                rackEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                    rackEntity.transform.DOScale(100, 0.3f);
                });
                rackEntity.transform.DORotate(new Vector3(0,0,-55), 0.8f);
                // The rack backs off 2 units left of the crack, then jabs 1 unit forward in 0.2s;
                // the impact effects run at the end of the jab.
                rackEntity.transform.DOMove(new Vector2(transform.position.x  - 2, transform.position.y - 0.5f), 0.8f).OnComplete(()=> 
                {
                    rackEntity.transform.DOMove(new Vector2(transform.position.x - 1, transform.position.y - 0.5f), 0.2f).OnComplete(()=> 
                    {
                        AudioManager.Instance.PlaySound("Blow");
                        // The crack's collider goes off at the moment of impact, so it takes no
                        // further clicks.
                        GetComponent<Collider2D>().enabled = false;
                        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
                        key.DOFade(1, 0.3f).OnComplete(()=>{
                            key.GetComponent<Collider2D>().enabled = true;
                        });
                        rackEntity.Use();
                        enabled = false;
                    });
                });
            }
        }
    }
}

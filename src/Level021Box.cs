using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Boix on first scene (scissors).
public class Level021Box : MonoBehaviour, IPointerClickHandler
{
    public Entity knife;
    public SpriteRenderer openedBox, buttonEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(knife))
        {
            // Disabled at once, so clicks on the box start no second cut while the knife moves.
            enabled = false;
            // The knife grows to 150, settles back to 100, and then moves in two steps to the box,
            // cutting it open.
            knife.transform.DOScale(150, 0.5f).OnComplete(delegate
            {
                knife.transform.DOScale(100, 0.3f);
            });
            knife.transform.DORotate(new Vector3(0, 0, 46), 0.8f);
            knife.transform.DOMove(new Vector2(transform.position.x + 0.3f, transform.position.y + 0.95f), 0.8f).OnComplete(delegate {

                AudioManager.Instance.PlaySound("CottonRip");
                knife.transform.DOMove(new Vector2(transform.position.x + 0.45f, transform.position.y + 0.7f), 0.4f).OnComplete(delegate {

                    knife.Use();
                    openedBox.GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
                    buttonEntity.GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(delegate {

                        // The box's collider goes and the button becomes clickable only once the
                        // button has fully faded in.
                        GetComponent<Collider2D>().enabled = false;
                        buttonEntity.GetComponent<Collider2D>().enabled = true;
                    });
                });
            });
        }
    }
}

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

                        // Clicks on the box stop and the button becomes clickable only once the
                        // button has fully faded in.
                        GetComponent<Collider2D>().enabled = false;
                        buttonEntity.GetComponent<Collider2D>().enabled = true;
                    });
                });
                // This disables only this component's Update-style callbacks. Clicks still reach
                // it until its collider is turned off after the fade.
                enabled = false;
            });
        }
    }
}

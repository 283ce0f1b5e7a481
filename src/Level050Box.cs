/*
 * Using the selected knife on this box plays a cut animation that reveals the box sprite and a
 * battery, then uses up the knife. Each later step is chained with OnComplete, so it starts after
 * the previous tween ends.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level050Box : MonoBehaviour, IPointerClickHandler
{

    public Entity knifeEntity;
    [Space]
    public SpriteRenderer batteryInBox;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(knifeEntity))
        {
            // Turned off at once, so further clicks on the box cannot restart the animation while
            // it plays.
            GetComponent<Collider2D>().enabled = false;
            knifeEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                knifeEntity.transform.DOScale(100, 0.3f);
            });
            knifeEntity.transform.DORotate(new Vector3(0f, 0f, 300f), 0.8f);
            knifeEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y + 0.6f), 0.8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("CottonRip");
                GetComponent<SpriteRenderer>().DOFade(1f, 0.5f).SetDelay(0.3f);
                // The battery becomes clickable only after it has fully faded in.
                batteryInBox.DOFade(1f, 0.5f).SetDelay(0.3f).OnComplete(()=> batteryInBox.GetComponent<Collider2D>().enabled = true);
                knifeEntity.transform.DOMove(new Vector2(transform.position.x, transform.position.y - 0.2f), 0.8f).OnComplete(() =>
                {
                    // Use runs after the knife's second move, about 1.6 s after the click.
                    knifeEntity.Use();
                });
            });

            enabled = false;
        }
    }
}

/*
 * Accepts three inventory parts on this object, one per click. Each selected part flies here and
 * is consumed, and its matching sprite fades in. Once all three sprites are visible, the sprites
 * and this object are hidden, and loupEntity's Entity is pushed to the inventory.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level075Loup : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// A part counts as placed once its sprite's alpha is above zero. This check runs after each
    /// part's fade-in, so the assembly starts when the last of the three fades completes.
    /// </summary>
    private void CheckLoup()
    {
        if (loupPart.color.a > 0f && loupPart1.color.a > 0f && loupPart2.color.a > 0f)
        {
            // The collider is switched off right away so that no further clicks reach this object
            // during the final fade.
            GetComponent<Collider2D>().enabled = false;
            loupEntity.DOFade(1f, 0.5f).OnComplete(() =>
            {
                loupPart.gameObject.SetActive(false);
                loupPart1.gameObject.SetActive(false);
                loupPart2.gameObject.SetActive(false);
                gameObject.SetActive(false);
                loupEntity.GetComponent<Entity>().PushToInventory(false);
            });
            enabled = false;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        // The three branches differ only in which part and sprite they use. Because of the else-if
        // chain, a click handles at most one part.
        if (selectedCell != null && selectedCell.GetEntity().Equals(part))
        {
            // The part pops to scale 150 and settles at 70 while it straightens and moves to 0.4
            // right and 0.1 above this object at z −0.1. It is consumed only when the 0.8 s move
            // ends.
            part.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                part.transform.DOScale(70f, 0.3f);
            });
            part.transform.DORotate(Vector3.zero, 0.8f);
            part.transform.DOMove(new Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f).OnComplete(() =>
            {
                part.Use();
                loupPart.DOFade(1f, 0.5f).OnComplete(() =>
                {
                    CheckLoup();
                });
                AudioManager.Instance.PlaySound("Tap");
            });
        }
        else if (selectedCell != null && selectedCell.GetEntity().Equals(part1))
        {
            part1.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                part1.transform.DOScale(70f, 0.3f);
            });
            part1.transform.DORotate(Vector3.zero, 0.8f);
            part1.transform.DOMove(new Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f).OnComplete(() =>
            {
                part1.Use();
                loupPart1.DOFade(1f, 0.5f).OnComplete(() =>
                {
                    CheckLoup();
                });
                AudioManager.Instance.PlaySound("Tap");
            });
        }
        else if (selectedCell != null && selectedCell.GetEntity().Equals(part2))
        {
            part2.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                part2.transform.DOScale(70f, 0.3f);
            });
            part2.transform.DORotate(Vector3.zero, 0.8f);
            part2.transform.DOMove(new Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f).OnComplete(() =>
            {
                part2.Use();
                loupPart2.DOFade(1f, 0.5f).OnComplete(() =>
                {
                    CheckLoup();
                });
                AudioManager.Instance.PlaySound("Tap");
            });
        }
    }

    public Entity part;
    public Entity part1;
    public Entity part2;
    public SpriteRenderer loupPart;
    public SpriteRenderer loupPart1;
    public SpriteRenderer loupPart2;
    public SpriteRenderer loupEntity;
}

using DG.Tweening;

/// <summary>
/// Assembles the magnifier from three inventory pieces and, when all are placed, replaces them with
/// the whole magnifier in the inventory.
/// </summary>
public class Level075Loup : UnityEngine.MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler, UnityEngine.EventSystems.IEventSystemHandler
{
    // Methods
    public Level075Loup()
    {
    }

    private void CheckLoup()
    {
        // A piece counts as placed once its sprite has begun fading in, that is, its alpha is
        // above zero.
        if (loupPart.color.a > 0f && loupPart1.color.a > 0f && loupPart2.color.a > 0f)
        {
            // The collider is disabled first so no more pieces can be dropped while the assembled
            // magnifier fades in.
            GetComponent<UnityEngine.Collider2D>().enabled = false;
            loupEntity.DOFade(1f, 0.5f).OnComplete(() =>
            {
                loupPart.gameObject.SetActive(false);
                loupPart1.gameObject.SetActive(false);
                loupPart2.gameObject.SetActive(false);
                gameObject.SetActive(false);
                // The separate pieces and this holder are hidden before the whole magnifier goes
                // into the inventory.
                loupEntity.GetComponent<Entity>().PushToInventory(false);
            });
            enabled = false;
        }
    }

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        // Each of the three pieces runs the same sequence: grow, settle to scale 70, straighten,
        // move beside the holder, then be used.
        if (selectedCell != null && selectedCell.GetEntity().Equals(part))
        {
            part.transform.DOScale(150f, 0.5f).OnComplete(() =>
            {
                part.transform.DOScale(70f, 0.3f);
            });
            part.transform.DORotate(new UnityEngine.Vector3(0f, 0f, 0f), 0.8f, RotateMode.Fast);
            part.transform.DOMove(new UnityEngine.Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f, false).OnComplete(() =>
            {
                part.Use();
                // The check runs after each fade, so the last piece placed triggers assembly.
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
            part1.transform.DORotate(new UnityEngine.Vector3(0f, 0f, 0f), 0.8f, RotateMode.Fast);
            part1.transform.DOMove(new UnityEngine.Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f, false).OnComplete(() =>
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
            part2.transform.DORotate(new UnityEngine.Vector3(0f, 0f, 0f), 0.8f, RotateMode.Fast);
            part2.transform.DOMove(new UnityEngine.Vector3(transform.position.x + 0.4f, transform.position.y + 0.1f, -0.1f), 0.8f, false).OnComplete(() =>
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

    // Fields
    public Entity part;
    public Entity part1;
    public Entity part2;
    public UnityEngine.SpriteRenderer loupPart;
    public UnityEngine.SpriteRenderer loupPart1;
    public UnityEngine.SpriteRenderer loupPart2;
    public UnityEngine.SpriteRenderer loupEntity;
}

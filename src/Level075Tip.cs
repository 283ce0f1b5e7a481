using DG.Tweening;

/// <summary>
/// Reveals the hint when clicked with the magnifier selected.
/// </summary>
public class Level075Tip : UnityEngine.MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler, UnityEngine.EventSystems.IEventSystemHandler
{
    // Methods
    public Level075Tip()
    {
    }

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        InventoryCell selectedCell = InventoryController.Instance.GetSelectedCell();
        if (selectedCell != null && selectedCell.GetEntity().Equals(loupEntity))
        {
            // The magnifier is used up and the hint fades in over one second; the collider and
            // script are then disabled so it fires once.
            loupEntity.Use();
            AudioManager.Instance.PlaySound("Tap");
            GetComponent<UnityEngine.SpriteRenderer>().DOFade(1f, 1f);
            GetComponent<UnityEngine.Collider2D>().enabled = false;
            enabled = false;
        }
    }

    // Fields
    public Entity loupEntity;
}

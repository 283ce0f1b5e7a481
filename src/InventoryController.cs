using UnityEngine;

/// <summary>
/// The inventory: its cells are set in the scene; at most one of them is selected.
/// </summary>
public class InventoryController : MonoBehaviour
{
    public InventoryCell[] cells;

    private InventoryCell selectedCell;

    public static InventoryController Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// The selected cell, or null when nothing is selected.
    /// </summary>
    public InventoryCell GetSelectedCell()
    {
        return selectedCell;
    }

    public void Select(InventoryCell cell)
    {
        selectedCell = cell;
    }

    public InventoryCell GetFreeCell()
    {
        foreach (InventoryCell cell in cells)
        {
            if (cell.GetEntity() == null)
            {
                return cell;
            }
        }
        return null;
    }

    /// <summary>
    /// Empties every cell, for a new level.
    /// </summary>
    public void Clear()
    {
        selectedCell = null;
        foreach (InventoryCell cell in cells)
        {
            if (cell.GetEntity() != null)
            {
                Destroy(cell.GetEntity().gameObject);
                cell.SetEntity(null);
            }
        }
    }
}

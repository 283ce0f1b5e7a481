/*
 * Implements a draggable puzzle tile. While dragged, it follows the pointer and swaps with the
 * neighbouring cell it comes within 0.4 units of. Each swap updates the controller grid and both
 * tiles' row and column. Dropping the tile snaps it to its current cell and counts one step.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level049Item : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Level049Controller cellsController;

    int maxDirecrions = 4;

    public int row { get; set; }
    public int column { get; set; }

    /// <summary>
    /// Captured in Start before any drag, so Reset can put the tile back.
    /// </summary>
    public Vector3 StartPos { get; private set; }

    private void Start()
    {
        StartPos = transform.localPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (cellsController.enabled)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The z value of -0.2 draws the dragged tile in front of the others.
            transform.position = new Vector3(mousePosition.x, mousePosition.y, -0.2f);

            // Neighbours are tried in the order column - 1, row + 1, column + 1, row - 1, and only
            // the first one close enough is swapped. Since row and column update after each swap,
            // one drag can carry the tile across several cells.
            if (column - 1 >= 0 && CheckDist(row, column - 1) != null)
            {
                Change(cellsController.cells[row, column - 1]);
            }
            else if (row + 1 < cellsController.maxRows && CheckDist(row + 1, column) != null)
            {
                Change(cellsController.cells[row + 1, column]);
            }
            else if (column + 1 < cellsController.maxColumn && CheckDist(row, column + 1) != null)
            {
                Change(cellsController.cells[row, column + 1]);
            }
            else if (row - 1 >= 0 && CheckDist(row - 1, column) != null)
            {
               Change(cellsController.cells[row - 1, column]);
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Vector3 currentCell = cellsController.cells[row, column].transform.localPosition;
        transform.localPosition = new Vector3(currentCell.x, currentCell.y, 0f);
        // Every drag counts as a move, even one with no swap. The third move resets the board,
        // unless it solved the puzzle.
        cellsController.steps++;
        if (cellsController.steps > 2 && cellsController.enabled)
        {
            AudioManager.Instance.PlaySound("Error");
            cellsController.Reset();
        }
    }

    Level049Cell CheckDist(int row, int column)
    {
        // Vector2.Distance ignores z, so the drag depth does not affect the check.
        if (Vector2.Distance(transform.position, cellsController.cells[row, column].transform.position) < 0.4f)
        {
            return cellsController.cells[row, column];
        }
        return null;
    }

    private void Change(Level049Cell cell)
    {
        AudioManager.Instance.PlaySound("Tap");
        int currentRow = this.row;
        int currentColumn = this.column;
        // targets is read before row and column change, so it is the dragged tile's old cell. The
        // neighbour's tile moves there while this tile keeps following the pointer.
        Vector3 targets = cellsController.cells[row, column].transform.localPosition;
        cellsController.cells[cell.currentItem.row, cell.currentItem.column].currentItem.transform.localPosition = new Vector3(targets.x, targets.y, 0f);
        row = cell.currentItem.row;
        column = cell.currentItem.column;
        // The old indices were saved before row and column were overwritten. The final assignment
        // uses the updated values, which now point at the neighbour's cell.
        cellsController.cells[currentRow, currentColumn].currentItem = cell.currentItem;
        cell.currentItem.row = currentRow;
        cell.currentItem.column = currentColumn;
        cellsController.cells[row, column].currentItem = this;
        cellsController.CheckCombination();
    }
}

/*
 * Keeps a grid of board cells, and the item in each, for a tile-swap puzzle built from child
 * order. Items swap themselves through the grid and then call CheckCombination. A solved board
 * disables the component, which stops further drags, plays the exit animation and completes the
 * level. Reset restores the starting layout.
 */
using DG.Tweening;
using UnityEngine;

public class Level049Controller : MonoBehaviour
{
    public Level049Cell[,] cells;
    public Transform itemWrapper;
    public Transform cellsWrapper;
    public int maxRows;
    public int maxColumn;
    public LocationController controller;
    public int steps { get; set; }

    private void Start()
    {
        steps = 0;
        cells = new Level049Cell[maxRows, maxColumn];
        FillCells();
    }

    private void FillCells()
    {
        for (int i = 0; i < maxRows; i++)
        {
            for (int k = 0; k < maxColumn; k++)
            {
                // Children are read row by row. For example, with maxColumn 3, cell [1, 2] is
                // child 5. Both wrappers must list cells and items in the same order and hold at
                // least maxRows * maxColumn children.
                cells[i, k] = cellsWrapper.GetChild(i * maxColumn + k).GetComponent<Level049Cell>();
                cells[i, k].currentItem = itemWrapper.GetChild(i * maxColumn + k).GetComponent<Level049Item>();
                cells[i, k].currentItem.row = i;
                cells[i, k].currentItem.column = k;
            }
        }
    }

    /// <summary>
    /// Rebuilding from child order restores the starting pairing of items to cells, and StartPos
    /// moves each item back to its starting position.
    /// </summary>
    public void Reset()
    {
        GameManager.Instance.currentLocationController.Shake(1f, 0.3f);
        FillCells();
        for (int i = 0; i < maxRows; i++)
        {
            for (int k = 0; k < maxColumn; k++)
            {
                cells[i, k].currentItem.transform.localPosition = cells[i, k].currentItem.StartPos;
            }
        }

        steps = 0;
    }

    public void CheckCombination()
    {
        for (int i = 0; i < maxRows; i++)
        {
            for (int k = 0; k < maxColumn; k++)
            {
                // The board is solved when every item's name equals its cell's name; the first
                // mismatch ends the check.
                if (cells[i, k].currentItem.name != cells[i, k].name)
                {
                    return;
                }
                else if(i==maxRows-1 && k==maxColumn-1)
                {
                    // Disabling the component blocks OnDrag and the step-limit reset in
                    // Level049Item.
                    enabled = false;
                    AudioManager.Instance.PlaySound("Magic");
                    GetComponent<SpriteRenderer>().DOFade(0f, 0.5f).OnComplete(() =>
                    {
                        AudioManager.Instance.PlaySound("Leaves");
                        transform.DOLocalMoveY(7f, 0.5f).OnComplete(() =>
                        {
                            controller.CompleteLevel();
                        });
                    });
                }
            }
        }
    }
}

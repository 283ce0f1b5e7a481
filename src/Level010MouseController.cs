/*
 * Runs the mouse pop-up cycle: one random mouse shows at a time, and each one calls back here when
 * it hides, until a mouse is clicked. A click here with any item selected uses that item and fades
 * in the mouse and key sprites.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level010MouseController : MonoBehaviour, IPointerClickHandler
{
    // MEMMBERs
    public Level010Mouse[] mouses;

    public SpriteRenderer mouse;

    public Entity keyEntity;

    private int preRand;

    // METHODs
    private void Start()
    {
        ShowMouses();
    }

    public void ShowMouses()
    {
        // Stops at the first used mouse, so RepeatShow runs only when the last index is reached
        // with no mouse used.
        for (int i = 0; i < mouses.Length; i++)
        {
            if (mouses[i].IsUsed)
            {
                break;
            }
            if (i == mouses.Length - 1)
            {
                RepeatShow();
            }
        }
    }

    void RepeatShow()
    {
        // Redraws until the index differs from the previous pick, so the same mouse never shows
        // twice in a row.
        int rand = Random.Range(0, mouses.Length);
        if (preRand != rand)
        {
            preRand = rand;
            mouses[rand].ShowMouse();
        }
        else
        {
            RepeatShow();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null)
        {
            TutorialController.Instance.Reset();
            AudioManager.Instance.PlaySound("DragWoodLooped");
            cell.GetEntity().Use();
            mouse.DOFade(1, 0.5f);
            keyEntity.GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(()=>{
                keyEntity.GetComponent<Collider2D>().enabled = true;
            });
            GetComponent<Collider2D>().enabled = false;
        }
    }
}

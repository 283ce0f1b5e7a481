/*
 * Handles a tap on the lock while the card item is selected. The card is scaled, rotated and moved
 * to just above codeLock, then slid down past it as a swipe. After that the card is consumed, this
 * collider is switched off, and the level completes 0.3 s later through Invoke.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level012CodeLock : MonoBehaviour, IPointerClickHandler
{
    public LocationController controller;
    public Entity cardEntity;
    public Transform codeLock;

    public void OnPointerClick(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

        if (selCell != null && selCell.GetEntity().Equals(cardEntity))
        {
            cardEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                cardEntity.transform.DOScale(100, 0.3f);
            });
            cardEntity.transform.DORotate(new Vector3(0, 0, 47), 0.8f);
            cardEntity.transform.DOMove(new Vector2(codeLock.transform.position.x + 0.1f, codeLock.transform.position.y + 0.4f), 0.8f).OnComplete(() => {
                AudioManager.Instance.PlaySound("DragPaper");
                // The downward slide starts 0.2 s after the card arrives and ends 0.4 below the
                // lock.
                cardEntity.transform.DOMoveY(codeLock.transform.position.y -0.4f, 0.8f).SetDelay(0.2f).OnComplete(() => {
                    AudioManager.Instance.PlaySound("Beep");
                    cardEntity.Use();
                    GetComponent<Collider2D>().enabled = false;
                    Invoke("OpenThisDoor",0.3f);
                });
            });
        }
    }

    void OpenThisDoor()
    {
        controller.CompleteLevel();
    }
}

/*
 * Unlocks one of a pair of locks when the selected inventory item is its key. The key is scaled,
 * spun and flown onto the lock, and when it arrives the lock slides down and fades out. isOpen is
 * set at click time, before the animation runs. So whichever lock finishes second sees nextLock
 * already open: it consumes its key, drops the locker and completes the level. Otherwise its key
 * flies back to its inventory cell.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level069Lock : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;
    public Level069Lock nextLock;
    public bool isOpen = false;
    public SpriteRenderer locker;
    public LocationController controller;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell _cell = InventoryController.Instance.GetSelectedCell();
        if (_cell != null)
        {
            if (_cell.GetEntity().Equals(keyEntity))
            {
                isOpen = true;
                keyEntity.transform.DOScale(150f, .5f).OnComplete(delegate
                {
                    keyEntity.transform.DOScale(70f, .3f);
                });
                keyEntity.transform.DORotate(new Vector3(0f, 0f, 320f), .8f);
                keyEntity.transform.DOMove(new Vector3(transform.position.x + 0.28f, transform.position.y - 0.15f, -0.1f), .8f).OnComplete(delegate
                {
                    AudioManager.Instance.PlaySound("Unlock");

                    // This is checked only on arrival, 0.8 s after the click, so a partner lock
                    // clicked within that window still counts as open.
                    if (nextLock.isOpen)
                    {
                        keyEntity.Use();
                        locker.transform.DOLocalMoveY(transform.localPosition.y - 0.5f, 0.5f);
                        locker.DOFade(0f, .5f);

                        controller.CompleteLevel();
                    }
                    else
                    {
                        keyEntity.transform.DOMove(keyEntity.GetCell().transform.position, .5f);
                    }

                    transform.DOLocalMoveY(transform.localPosition.y - 0.5f, 0.5f).OnStart(delegate
                    {
                        GetComponent<SpriteRenderer>().DOFade(0f, .45f);
                    });
                    GetComponent<Collider2D>().enabled = false;
                    enabled = false;
                });
            }
        }
    }
}

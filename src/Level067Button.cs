/*
 * Handles the button in two stages. With the acid-covered gloves selected, a click flies the glove
 * item to the button, dips it down and up, and shows acid on the door. When the last move ends, it
 * consumes the glove, fades the panel out and marks the button active. A later click with another
 * or no item selected then raises the door and completes the level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level067Button : MonoBehaviour, IPointerClickHandler
{
    public Entity gloveWithAcid;
    public SpriteRenderer acidOnDoor;
    public SpriteRenderer panel;
    public Transform door;
    public LocationController controller;
    /// <summary>
    /// Set only at the end of the glove animation, so clicks made while it plays do nothing.
    /// </summary>
    bool isActive;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(gloveWithAcid))
        {
            AudioManager.Instance.PlaySound("Tap");
            // The scale pulses up to 150 and settles at 80 while the item moves. The rotation and
            // the first move both last 0.8 s.
            gloveWithAcid.transform.DOScale(150, 0.5f).OnComplete(delegate { gloveWithAcid.transform.DOScale(80, 0.3f); });
            gloveWithAcid.transform.DORotate(new Vector3(0, 0, 0), 0.8f);
            gloveWithAcid.transform.DOMove(new Vector2(transform.position.x, transform.position.y), 0.8f).OnComplete
                (delegate
                {
                    gloveWithAcid.transform.DOMove(new Vector2(transform.position.x, transform.position.y - 0.2f), 0.4f).OnComplete
                    (
                                               delegate
                                               {
                                                   gloveWithAcid.transform.DOMove(new Vector2(transform.position.x, transform.position.y + 0.2f), 0.4f).OnComplete
                                                   (
                                                                              delegate
                                                                              {
                                                                                  gloveWithAcid.Use();
                                                                                  isActive = true;
                                                                                  panel.DOFade(0, 1);
                                                                              }
                                                   );
                                                   // These start together with the upward move, not
                                                   // after it.
                                                   acidOnDoor.DOFade(1, 1);
                                                   AudioManager.Instance.PlaySound("Steam");
                                               }
                    );
                });
        }
        else if (isActive)
        {
            AudioManager.Instance.PlaySound("Beep");
            // Turning the collider off stops further clicks. The door starts rising 0.5 s later
            // and completes the level when it arrives.
            GetComponent<Collider2D>().enabled = false;
            door.transform.DOLocalMoveY(4, 1).SetDelay(0.5f).OnStart(delegate { AudioManager.Instance.PlaySound("OpeningShutters"); }).OnComplete(delegate { controller.CompleteLevel(); });
            enabled = false;
        }
    }
}

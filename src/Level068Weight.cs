/*
 * Lets the weight be dragged and, on release, either hangs it on the chain or drops it back. It
 * hangs only if the chain is active and the drop point is within 0.5 units of the weightOnChain
 * sprite. That sprite then fades in and this object fades out and is deactivated. Otherwise the
 * weight falls back to local y -1.2.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
public class Level068Weight : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public SpriteRenderer weightOnChain;
    public Level068Chain chain;

    public void OnDrag(PointerEventData eventData)
    {
        var mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = new Vector3(mousePos.x, mousePos.y, -0.1f);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (chain.isActive && Vector2.Distance(weightOnChain.transform.position, transform.position) < 0.5f)
        {
            weightOnChain.DOFade(1, 0.3f);
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(delegate { gameObject.SetActive(false); });
            AudioManager.Instance.PlaySound("Iron");
        }
        else
        {
            transform.DOLocalMoveY(-1.2f, 0.5f).OnComplete(delegate { AudioManager.Instance.PlaySound("Blow"); });
        }
    }
}

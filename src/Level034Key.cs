/*
 * A click plays a hit and tilts the hen to 30, fades out and deactivates this key, then tilts the
 * hen back and turns on henWrapper's collider. The chained callbacks fix that order, and this
 * collider is disabled first so repeated clicks can't restart the sequence.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level034Key : MonoBehaviour, IPointerClickHandler {

    public Transform hen;
    public Collider2D henWrapper;

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("AxeHit");
        hen.DOLocalRotate(new Vector3(0, 0, 30), 0.3f).OnComplete(() => {
            GetComponent<SpriteRenderer>().DOFade(0, 0.2f).OnComplete(() => {
                this.gameObject.SetActive(false);
                hen.DOLocalRotate(new Vector3(0, 0, 0), 0.4f).OnComplete(() => {
                    henWrapper.enabled = true;
                    this.enabled = false;
                });
            });
        });
    }
}

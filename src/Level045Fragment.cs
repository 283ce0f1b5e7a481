/*
 * A click sends this fragment to its target, fades the target in on arrival and fades itself out.
 * enabled is cleared at once, before the arrival callback runs, and Level045FragmentController
 * reads it as the collected flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level045Fragment : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer fragment;
    public Level045FragmentController fragmentController;

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Leaves");
        transform.DOMove(fragment.transform.position, 0.5f).OnComplete(() =>
        {
            fragment.DOFade(1, 0.3f);
            fragmentController.CheckFragments();
        });
        GetComponent<SpriteRenderer>().DOFade(0, 0.35f).SetDelay(0.1f);
        enabled = false;
    }
}

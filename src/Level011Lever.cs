/*
 * Works as a two-step lever. Oiling it with the full oil bottle swaps the rusty sprite for the off
 * lever. A later click with an empty hand throws the lever on, raises the door and completes the
 * level.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level011Lever : MonoBehaviour, IPointerClickHandler
{
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public SpriteRenderer rustyLever;
    public SpriteRenderer leverOff;
    public SpriteRenderer leverOn;

    public Entity oilBottleFull;

    public LocationController controller;
    public Transform door;

    public ParticleSystem oilParts;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(oilBottleFull))
        {
            oilBottleFull.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                oilBottleFull.transform.DOScale(100, 0.3f);
            });

            oilBottleFull.transform.DORotate(new Vector3(0, 0, 100), .8f);

            // The bottle tips and travels over 0.8 s to a point 0.7 right of and 0.3 above the
            // lever. The oil particles, sound and sprite swap start only when it arrives. The
            // bottle is used only after leverOff has fully faded in.
            oilBottleFull.transform.DOMove(new Vector2(transform.position.x + .7f, transform.position.y + .3f), .8f).OnComplete(() =>
            {
                oilParts.Play();
                AudioManager.Instance.PlaySound("ScissorsCut");
                leverOff.GetComponent<SpriteRenderer>().DOFade(1, .3f).OnComplete(() =>
                {
                    oilBottleFull.Use();
                });
                rustyLever.GetComponent<SpriteRenderer>().DOFade(0, .3f).SetDelay(.15f);
            });
        }
        else if (cell == null && leverOff.color.a == 1)
        {
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("AxeHit");
            leverOff.GetComponent<SpriteRenderer>().DOFade(0, .3f);
            leverOn.GetComponent<SpriteRenderer>().DOFade(1, .3f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("OpeningShutters");
                door.DOLocalMoveY(3.5f, 1).OnComplete(() => 
                {
                    controller.CompleteLevel();
                });
            });
        }
    }
}

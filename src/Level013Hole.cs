/*
 * Works in two steps. A tap with the torch item selected consumes the torch, fades the torch and
 * its light in, and fades blackHole out. A later tap with nothing selected, once blackHole is
 * fully transparent, hides redBtn, raises the door and completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level013Hole : MonoBehaviour, IPointerClickHandler
{
    public Entity torchEntity;

	public SpriteRenderer torch;
	public SpriteRenderer torchLight;
	public SpriteRenderer blackHole;
	public SpriteRenderer redBtn;
    public Transform door;
    public LocationController controller;

	public void OnPointerClick(PointerEventData eventData)
    {
        var selCell = InventoryController.Instance.GetSelectedCell();

		if (selCell != null && selCell.GetEntity().Equals(torchEntity))
        {
			AudioManager.Instance.PlaySound("Tap");

			torchEntity.Use();
			torch.DOFade(1, 0.5f);
			torchLight.DOFade(1, 0.5f);
			blackHole.DOFade(0, 0.5f);
        }
		else if(selCell == null)
        {
			if (blackHole.color.a <= 0)
            {
				AudioManager.Instance.PlaySound("Beep");

				redBtn.DOFade(0, 0.5f).OnComplete(() =>
				{
					AudioManager.Instance.PlaySound("OpeningShutters");

					door.DOLocalMoveY(3.7f,1).OnComplete(() =>
                    {
                        controller.CompleteLevel();
                    });
				});

                // The collider is disabled at once, before the tweens end, so the door sequence is
                // started only once.
                GetComponent<Collider2D>().enabled = false;
            }
        }


    }
}

/*
 * With the key selected, clicking grows the key, turns it and slides it onto the door. When the
 * 0.8 s slide ends, the key is used, this collider is turned off and the level completes 0.3 s
 * later.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level010Door : MonoBehaviour, IPointerClickHandler {
	// CONSTANTs
	// STATIC memmbers

	// MEMMBERs
	public LocationController controller;
    public Entity keyEntity;

    // CONSTRUCTORs/DISTRUCTOR

    // METHODs
	public void OnPointerClick(PointerEventData eventData) {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            TutorialController.Instance.Reset();
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() =>
            {
                keyEntity.transform.DOScale(100, 0.3f);
            });

            keyEntity.transform.DORotate(new Vector3(0, 0, -70), .8f);

            keyEntity.transform.DOMove(new Vector2(transform.position.x + .2f, transform.position.y - .2f), .8f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                GetComponent<Collider2D>().enabled = false;
                // Invoke finds the method by its name string, so renaming OpenThisDoor without
                // changing this string breaks level completion.
                Invoke("OpenThisDoor", .3f);
            });
        }
	}

	private void OpenThisDoor() {
		controller.CompleteLevel();
	}
}

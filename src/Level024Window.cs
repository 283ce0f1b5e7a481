/*
 * Breaks the window with the selected axe entity. The axe is mirrored vertically, moved into place
 * with a scale pop, tilted to 45 degrees and back, and then used up. The window's sprite, the pig
 * and the key fade in afterwards.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

//Closed window near shepherd with pig.
public class Level024Window : MonoBehaviour, IPointerClickHandler
{
    public SpriteRenderer key, pig;
    public Entity axeEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(axeEntity))
        {
            // The negative y scale mirrors the axe, and the Y tweens keep that sign (-150, then
            // -80) so it stays mirrored while it pops.
            axeEntity.transform.localScale = new Vector3(100, -100, 100);
            axeEntity.transform.DOScaleX(150, 0.5f).OnComplete(delegate
            {
                axeEntity.transform.DOScaleX(80, 0.3f);
            });
            axeEntity.transform.DOScaleY(-150, 0.5f).OnComplete(delegate
            {
                axeEntity.transform.DOScaleY(-80, 0.3f);
            });
            axeEntity.transform.DORotate(new Vector3(0, 0, 0), 0.8f);
            axeEntity.transform.DOMove(new Vector2(transform.position.x + 0.6f, transform.position.y - 0.5f), 0.8f).OnComplete(() => {

                axeEntity.transform.DORotate(new Vector3(0, 0, 45), 0.2f).OnComplete(() => {

                    AudioManager.Instance.PlaySound("Blow");
                    axeEntity.transform.DORotate(new Vector3(0, 0, 0), 0.5f).OnComplete(() => {

                        axeEntity.Use();
                        GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
                        // The pig reaching full alpha here is the condition Level024Key checks
                        // before it accepts the apple.
                        pig.DOFade(1, 0.7f);
                        key.DOFade(1, 0.7f);
                    });
                });
            });
        }
    }
}

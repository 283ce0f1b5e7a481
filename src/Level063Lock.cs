/*
 * Base lock for the level's keys. Using the matching selected key animates it into the lock at
 * endPosition, uses it up and raises onOpen. Each subclass hooks onOpen in its Start to do its own
 * reveal.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level063Lock : MonoBehaviour, IPointerClickHandler
{
    public Entity keyEntity;

    public float rotateAngle;

    public Vector3 endPosition;
    
    public delegate void OnOpen();
    public event OnOpen onOpen;

     public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null && cell.GetEntity().Equals(keyEntity))
        {
            keyEntity.transform.DOScale(150, 0.5f).OnComplete(() => {
                keyEntity.transform.DOScale(90, 0.3f);
            });
            keyEntity.transform.DORotate(new Vector3(0,0,rotateAngle), 0.8f);
            // DOMove takes a world position, so endPosition is read as world coordinates.
            keyEntity.transform.DOMove(endPosition, 0.8f).OnComplete(()=> 
            {
                AudioManager.Instance.PlaySound("Unlock");
                keyEntity.Use();
                onOpen();
            });
        }
    }
}

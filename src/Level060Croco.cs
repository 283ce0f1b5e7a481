/*
 * Handles clicks on the crocodile head. With the metal stair entity selected, the stair is used
 * and shown in the mouth, and the key's collider is enabled. Otherwise the head plays ShakeHead,
 * hides the key and disables its own collider, and Level060CrocoAnimator restores the scene when
 * the animation ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level060Croco : MonoBehaviour, IPointerClickHandler
{
    public Animator crocoAnimator;
    public SpriteRenderer stairMetalInCroco;
    public SpriteRenderer key;

    public Entity stairMetalEntity;

    public void OnPointerClick(PointerEventData eventData)
    {
        ClickHead();
    }

    void ClickHead()
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();

        if (cell != null && cell.GetEntity().Equals(stairMetalEntity))
        {
            stairMetalEntity.Use();
            AudioManager.Instance.PlaySound("Tap");
            stairMetalInCroco.DOFade(1,0.5f);
            key.GetComponent<Collider2D>().enabled = true;
            GetComponent<Collider2D>().enabled = false;
        }
        else
        {        
            if(stairMetalEntity != null)
            {
                AudioManager.Instance.PlaySound("Tap");
                GetComponent<Collider2D>().enabled = false;
                key.gameObject.SetActive(false);
                // Layer -1 plays the first state named ShakeHead that the animator finds.
                crocoAnimator.PlayInFixedTime("ShakeHead",-1);
                AudioManager.Instance.PlaySound("Water2");
            }
        }
    }
}

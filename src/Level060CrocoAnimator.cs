/*
 * Restores the crocodile after the head shake: the animator returns to Default, the key shows
 * again and the stair metal collider is re-enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level060CrocoAnimator : MonoBehaviour
{
    public Animator crocoAnimator;
    public SpriteRenderer key;
    public Collider2D stairMetal;

    public void OnCompleteAnimation()
    {
        crocoAnimator.Play("Default");
        key.gameObject.SetActive(true);
        stairMetal.enabled = true;
    }

}

/*
 * Opening this silver lock fades the locker and the ambry away and reveals the next key, whose
 * collider turns on only once the key is fully visible.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level063SilverLock : Level063Lock
{
    public SpriteRenderer locker;
    public SpriteRenderer ambry;
    public SpriteRenderer nextKey;
    
    private void Start()
    {
        onOpen += () => 
        {
            locker.DOFade(0, 0.5f);
            locker.GetComponent<Collider2D>().enabled = false;

            ambry.DOFade(0, 0.5f);
            nextKey.DOFade(1, 0.5f).OnComplete(()=>{
                nextKey.GetComponent<Collider2D>().enabled = true;
            });
        };
    }
}

/*
 * When its key opens this bronze lock, the locker fades away and the closed box is swapped for the
 * opened one. The next key then appears and takes clicks only after its fade ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level063BronzeLock : Level063Lock
{
    public SpriteRenderer locker;

    public SpriteRenderer closedBox;
    public SpriteRenderer openedBox;

    public SpriteRenderer nextKey;

    
    private void Start()
    {
        onOpen += () => 
        {
            locker.DOFade(0, 0.5f);
            locker.GetComponent<Collider2D>().enabled = false;

            closedBox.DOFade(0, 0.5f);
            openedBox.DOFade(1, 0.5f);

            nextKey.DOFade(1, 0.5f).OnComplete(()=>{
                nextKey.GetComponent<Collider2D>().enabled = true;
            });
        };
    }
}

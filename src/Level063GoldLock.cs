/*
 * Opening this gold lock fades the locker. After 0.3s it plays the shutter sound and raises the
 * door to local Y 3.7, completing the level when the door is up.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level063GoldLock : Level063Lock
{
    public SpriteRenderer locker;

    public LocationController controller;

    public Transform door;
    
    private void Start()
    {
        onOpen += () => 
        {
            locker.DOFade(0, 0.5f);
            locker.GetComponent<Collider2D>().enabled = false;

            // Invoke goes by method name, so OpenDoor must keep that name.
            Invoke("OpenDoor", 0.3f);
        };
    }

    private void OpenDoor()
    {
        AudioManager.Instance.PlaySound("OpeningShutters");
        door.DOLocalMoveY(3.7f, 1).OnComplete(()=>
        {
            controller.CompleteLevel();
        });
        
        enabled = false;
    }
}

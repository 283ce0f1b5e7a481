/*
 * Cutting the chain with the laser cutter from the inventory flies the cutter to the chain's left
 * side, fades the chain out and consumes the cutter. OpenDoor then runs a timed scene of dust, the
 * door fading and the alien fading before the level completes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level072Chain : MonoBehaviour, IPointerClickHandler
{
    public Entity cuterWithLaser;
    public ParticleSystem dust;
    public ParticleSystem alienDust;
    public LocationController controller;
    public SpriteRenderer door;
    public SpriteRenderer alien;

    public void OnPointerClick(PointerEventData eventData)
    {
        InventoryCell cell = InventoryController.Instance.GetSelectedCell();
        if (cell != null)
        {
            if (cell.GetEntity().Equals(cuterWithLaser))
            {
                cuterWithLaser.transform.DOScale(100f, .5f).OnComplete(delegate
                {
                    cuterWithLaser.transform.DOScale(50f, .3f);
                });
                cuterWithLaser.transform.DORotate(new Vector3(0f, 0f, 0f), .8f);
                cuterWithLaser.transform.DOMove(new Vector3(transform.position.x - 1.05f, transform.position.y, -0.1f), .8f).OnComplete(delegate
                {
                    AudioManager.Instance.PlaySound("Electricity");

                    GetComponent<SpriteRenderer>().DOFade(0f, .5f).SetDelay(.5f).OnStart(delegate
                    {
                        // Use runs at the start of the chain's fade, half a second after arrival,
                        // so the cutter is seen at the chain first.
                        cuterWithLaser.Use();
                    });

                    GetComponent<Collider2D>().enabled = false;
                    Invoke("OpenDoor", 1f);
                    enabled = false;
                });
            }
        }
    }

    private void OpenDoor()
    {
        dust.Play();
        AudioManager.Instance.PlaySound("Steam");

        // Timeline from the cutter's arrival: OpenDoor runs at 1 s, the door fades from 6 s to 8
        // s, the alien fades from 11 s to 12 s, and CompleteLevel follows.
        door.DOFade(0f, 2f).SetDelay(5f).OnComplete(delegate
        {
            alienDust.Play();
            alien.DOFade(0f, 1f).SetDelay(3f).OnComplete(delegate
            {
                controller.CompleteLevel();
            });
        });
    }
}

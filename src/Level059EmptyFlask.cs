/*
 * The mixing flask of the potion puzzle. Each Level059Flask dropped on it calls AddedWater, which
 * appends that flask's value and tints the water; after six pours the collider is enabled and this
 * flask can be dragged. When it is dropped within 0.5 of the frog, the joined values are compared
 * with validValue. A match turns the frog into the man and opens the door. A mismatch shows the
 * monster for about ten seconds, then resets the flasks and shows the sign again. After every drag
 * the flask tweens back to its start position.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level059EmptyFlask : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public SpriteRenderer waterInFlask, magic, monster, man, doorColors;
    public string validValue;
    private Vector3 startPos;
    public Transform frog;

    public Level059Flask[] flasks;
    public Level059Sign sign;

    /// <summary>
    /// Values joined in pour order and compared as a whole, so both the order and the number of
    /// pours matter.
    /// </summary>
    private string currentValue;    
    public LocationController controller;

    int count;

    private void Start()
    {
        startPos = transform.position;
    }

    public void AddedWater(string color, string value)
    {
        currentValue += value;
        count += 1;

        // The color comes from the pouring flask's GameObject name; names not listed leave the
        // tint unchanged.
        switch (color)
        {            
            case "Fiolet": { waterInFlask.DOColor(new Color32(179, 19, 104, 150),0.5f); break; }
            case "Red": { waterInFlask.DOColor(new Color32(255, 0, 0, 150), 0.5f); break; }
            case "Yellow": { waterInFlask.DOColor(new Color32(255, 255, 0, 150), 0.5f); break; }
            case "Aquamarin": { waterInFlask.DOColor(new Color32(0, 176, 200, 150), 0.5f); break; }
            case "Blue": { waterInFlask.DOColor(new Color32(0, 000, 255, 150), 0.5f); break; }
            default:
                break;
        }

        // Only the sixth pour enables the collider, and the mixed tint replaces the last pour's
        // color.
        if (count == 6)
        {
            GetComponent<Collider2D>().enabled = true;
            waterInFlask.DOColor(new Color32(100, 100, 0, 150), 0.5f);
        }

        AudioManager.Instance.PlaySound("Water");
    }

    public void OnDrag(PointerEventData eventData)
    {
        // count also guards dragging, so the flask does not move before six pours.
        if (count >= 6)
        {
            Vector3 newPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // z is pinned at -0.1 instead of the z that comes from the camera conversion.
            transform.position = new Vector3(newPos.x, newPos.y, -0.1f);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        AudioManager.Instance.PlaySound("Tap");
        if (Vector2.Distance(frog.position, transform.position) < 0.5f)
        {            
            // Reset on every drop at the frog, so another drag needs six new pours.
            count = 0;
            magic.DOFade(1, 0.5f);
            if (validValue.Equals(currentValue))
            {
                AudioManager.Instance.PlaySound("Spell");

                waterInFlask.DOColor(new Color(0, 0, 0, 0), 0.5f).OnComplete(delegate
                {
                    GetComponent<Collider2D>().enabled = false;
                });

                // After a 0.2 s delay, OnStart fades the man in while the frog fades out.
                frog.GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f).OnStart(delegate
                {                    
                    man.DOFade(1, 0.5f);                    
                }).OnComplete(delegate
                {
                    magic.DOFade(0, 0.5f);
                    AudioManager.Instance.PlaySound("Hmm");
                    // OpenDoor is called by name 1.5 s after the magic starts fading.
                    Invoke("OpenDoor", 1.5f);
                });
            }
            else
            {
                AudioManager.Instance.PlaySound("Spell");                

                frog.GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f).OnStart(delegate
                {
                    monster.DOFade(1, 0.5f);
                }).OnComplete(delegate
                {                    
                    magic.DOFade(0, 0.5f);
                    // After the monster appears, the magic returns at 9.6 s and the frog at 10 s.
                    // As the frog returns, the monster and then the magic fade out, and after that
                    // every flask resets and the sign plays again.
                    magic.DOFade(1, 0.5f).SetDelay(9.6f);
                    frog.GetComponent<SpriteRenderer>().DOFade(1, 0.5f).SetDelay(10).OnStart(delegate
                    {
                        AudioManager.Instance.PlaySound("Spell");
                        monster.DOFade(0, 0.5f).OnComplete(delegate
                        {
                            magic.DOFade(0, 0.5f).OnComplete(delegate
                            {
                                for (int i = 0; i < flasks.Length; i++)
                                {
                                    flasks[i].Reset();
                                }

                                sign.ShowSign();
                            });
                        });
                    });
                });



                // Cleared at once while the monster sequence plays, so the next attempt starts
                // from an empty sequence.
                currentValue = string.Empty;
                waterInFlask.DOColor(new Color32(000, 000, 000, 000), 0.5f);
            }
        }

        // Runs for every drop, whether or not it was near the frog.
        transform.DOMove(startPos, 0.5f);
    }

    void OpenDoor()
    {
        man.DOFade(0, 0.8f).OnComplete(delegate
        {
            doorColors.DOFade(0, 0.8f);
            controller.CompleteLevel();
        });


        enabled = false;
    }

}

/*
 * Waits until every part has been placed, then plays the hand-over of the key. Finally it pushes
 * the key into the inventory while the assembled robot fades away.
 */
using UnityEngine;
using DG.Tweening;

public class Level070RobotController : MonoBehaviour
{
    public Level070Part[] parts;
    public SpriteRenderer hand;
    public SpriteRenderer handWithKey;
    public SpriteRenderer key;

    public void CheckParts()
    {
        // The loop stops at the first part that is still enabled, so the sequence starts only when
        // the last index is reached with every part disabled. For example, with three parts and
        // part 1 still enabled, the loop breaks at i = 1.
        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i].enabled)
            {
                break;
            }
            else
            {
                if (i == parts.Length - 1)
                {
                    AudioManager.Instance.PlaySound("Electricity");

                    hand.DOFade(0f, .5f).SetDelay(2f).OnStart(delegate
                    {
                        handWithKey.DOFade(1f, .4f).OnStart(delegate
                        {
                            key.DOFade(1f, .4f);
                        }).OnComplete(delegate
                        {
                            Invoke("TakeKey", .5f);
                        });
                    });
                }
            }
        }
    }

    private void TakeKey()
    {
        key.GetComponent<Entity>().PushToInventory(false);
        handWithKey.DOFade(0f, 1f);

        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].robotPart.DOFade(0f, 1f);
        }
    }
}

/*
 * Runs a three-round thimble game. Clicking the key lowers the raised cups to y 0.3, and a second
 * later Mix hides the key under a spot chosen by mixCount and starts the matching table animation.
 * Level039Table re-enables the cups and the key afterwards. Clicking a lowered cup lifts it. A
 * right pick advances mixCount, and after the third the key goes to the inventory and the table
 * slides away. A wrong pick resets mixCount and raises every cup.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level039Key : MonoBehaviour, IPointerClickHandler
{
    public Transform[] thimbles;
    public Entity key;
    public Level039Table tableController;

    /// <summary>
    /// Correct picks so far, from 0 to 3; it selects the next shuffle and blocks picks once it
    /// passes 2.
    /// </summary>
    private int mixCount;

    public void OnPointerClick(PointerEventData eventData)
    {
        MoveDown(); 
        AudioManager.Instance.PlaySound("Tap");
    }

    public void ClickCup(Level039Cup cup)
    {
        // Only lowered cups, with y of 0.3 or less, can be lifted.
        if (mixCount <= 2)
        {
            AudioManager.Instance.PlaySound("Tap");
            if (cup.transform.localPosition.y <= 0.3f)
            {
                MoveUp(cup, true);
            }
        }
    }

    void MoveDown()
    {
        key.GetComponent<Collider2D>().enabled = false;
        for (int i = 0; i < thimbles.Length; i++)
        {
            thimbles[i].GetComponent<Collider2D>().enabled = false;
            if(thimbles[i].transform.localPosition.y > 0.3f)
            {
                thimbles[i].transform.DOLocalMoveY(0.3f, 0.5f);
            }
        }
        // The 1-second delay lets the 0.5-second lowering tweens finish before the shuffle begins.
        Invoke(nameof(Mix), 1);
    }

    void Mix()
    {
        switch(mixCount)
        {
            case 0:
                tableController.GetComponent<Animator>().PlayInFixedTime("Thimbles");
                key.transform.localPosition = new Vector3(-1.05f, 0.18f, -0.01f);
                break;
            case 1:
                tableController.GetComponent<Animator>().PlayInFixedTime("Thimbles1");
                key.transform.localPosition = new Vector3(-0.15f, 0.18f, -0.01f);
                break;
            case 2:
                tableController.GetComponent<Animator>().PlayInFixedTime("Thimbles2");
                key.transform.localPosition = new Vector3(0.75f, 0.18f, -0.01f);
                break;
        }

        // The key stays hidden during the shuffle; Level039Table.CompleteAnimation shows it again.
        key.GetComponent<SpriteRenderer>().enabled = false;
        tableController.GetComponent<Animator>().enabled = true;
    }

    void MoveUp(Level039Cup cup, bool isChechecking)
    {
        for (int i = 0; i < thimbles.Length; i++)
        {
            thimbles[i].GetComponent<Collider2D>().enabled = false;
        }

        cup.transform.DOLocalMoveY(1, 0.5f).OnComplete(() =>
        {
            if (isChechecking)
            {
                // A pick counts when the lifted cup's world x lies within 0.3 of this object's x;
                // for example, cup x 1.1 against 1.0 passes.
                if (Mathf.Abs(transform.position.x - cup.transform.position.x) < 0.3f)
                {
                    key.GetComponent<Collider2D>().enabled = true;

                    mixCount++;

                    if (mixCount > 2)
                    {
                        key.enabled = true;
                        key.PushToInventory(false);
                        enabled = false;
                        AudioManager.Instance.PlaySound("DragWood");
                        tableController.transform.DOLocalMoveX(-5, 1.5f).SetDelay(0.5f);
                    }
                }
                else
                {
                    AudioManager.Instance.PlaySound("Error");
                    mixCount = 0;

                    for (int i = 0; i < thimbles.Length; i++)
                    {
                        thimbles[i].GetComponent<Collider2D>().enabled = false;
                        if (thimbles[i].transform.localPosition.y <= 0.3f)
                        {
                            thimbles[i].transform.DOLocalMoveY(1, 0.5f).OnComplete(() =>
                            {
                                key.GetComponent<Collider2D>().enabled = true;
                            });
                        }
                    }
                    // After the cups' 0.5-second raise, the cups snap back to their start
                    // positions and the key recentres.
                    Invoke(nameof(MoveToStartPos), 0.5f);
                }
            }
        });
    }

    void MoveToStartPos()
    {
        for (int i = 0; i < thimbles.Length; i++)
        {
            thimbles[i].GetComponent<Level039Cup>().ToStartPos();
        }

        for (int i = 0; i < thimbles.Length; i++)
        {
            // With isChechecking false, MoveUp only raises the cup and scores nothing.
            MoveUp(thimbles[i].GetComponent<Level039Cup>(), false);
        }

        key.transform.DOLocalMoveX(-0.15f, 0.3f);
    }
}

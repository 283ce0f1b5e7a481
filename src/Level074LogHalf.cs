/*
 * Makes the two pieces of a split log visible and physical, then pushes them apart.
 */
using UnityEngine;
using DG.Tweening;

public class Level074LogHalf : MonoBehaviour
{
    public void AddedForce()
    {
        for (int i = 0; i < halfs.Length; i++)
        {
            halfs[i].GetComponent<Collider2D>().enabled = true;
            halfs[i].GetComponent<SpriteRenderer>().DOFade(1f, 0.2f);
            halfs[i].isKinematic = false;
        }
        int leftForce = Random.Range(-100, -150);
        // At least two bodies are needed. Because integer Random.Range excludes its max,
        // rightForce is 100 to 149.
        int rightForce = Random.Range(100, 150);
        halfs[0].AddForce(new Vector2(leftForce, 0f));
        halfs[1].AddForce(new Vector2(rightForce, 0f));
        enabled = false;
    }

    public Rigidbody2D[] halfs;
}

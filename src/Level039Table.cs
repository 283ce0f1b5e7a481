/*
 * Ends a shuffle: it stops the table Animator, makes every thimble clickable again and re-enables
 * the key renderer that Mix turned off.
 */
using UnityEngine;

public class Level039Table : MonoBehaviour
{
    public Level039Key keyController;

    public void CompleteAnimation()
    {
        GetComponent<Animator>().enabled = false;

        for (int i = 0; i < keyController.thimbles.Length; i++)
        {
            keyController.thimbles[i].GetComponent<Collider2D>().enabled = true;
        }

        keyController.key.GetComponent<Renderer>().enabled = true;
    }
}

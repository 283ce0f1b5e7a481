/*
 * Coordinates the circle puzzle: it finds the part at the shared center for a circle to carry, and
 * after each turn decides whether the puzzle is solved. Solved means both circles are back near 0
 * degrees and every part reports a valid position. Then the circle colliders are disabled and
 * OpenDoor runs half a second later to fade out the covering sprites, raise the door and complete
 * the level.
 */
using DG.Tweening;
using UnityEngine;
public class Level066CircleController : MonoBehaviour
{
    public Level066Part[] parts;
    public Transform[] circles;
    public SpriteRenderer[] hideElements;
    public Transform door;
    public LocationController controller;

    public bool IsMoving { get; set; }

    /// <summary>
    /// Sets IsMoving before searching, so a caller that gets a part has already locked further
    /// clicks. The center is the world point (0, 1.21), and the first part within 0.2 units of it
    /// is returned.
    /// </summary>
    public Transform GetCenterPart()
    {
        IsMoving = true;
        for (int i = 0; i < parts.Length; i++)
        {
            if (Vector2.Distance(parts[i].transform.position, new Vector2(0, 1.21f)) < 0.2f)
            {
                return parts[i].transform;
            }
        }
        return null;
    }

    public void CheckPuzzle()
    {
        // Euler angles read back in 0 to 360, so below 5 or above 355 means within 5 degrees of
        // zero in either direction.
        if (circles[0].transform.eulerAngles.z < 5 || circles[0].transform.eulerAngles.z > 355)
        {
            if (circles[1].transform.eulerAngles.z < 5 || circles[1].transform.eulerAngles.z > 355)
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    if (!parts[i].IsValidPos())
                    {
                        break;
                    }
                    // Reaching the last index means no earlier part broke the loop, so every part
                    // is valid.
                    if (i == parts.Length - 1)
                    {
                        AudioManager.Instance.PlaySound("Spell");
                        for (int j = 0; j < circles.Length; j++)
                        {
                            circles[j].GetComponent<Collider2D>().enabled = false;
                        }
                        Invoke("OpenDoor", 0.5f);
                    }
                }
            }
        }
    }

    void OpenDoor()
    {
        for (int i = 0; i < hideElements.Length; i++)
        {
            hideElements[i].DOFade(0, 1);
        }
        // The door rises to local y 4 over one second after a one-second delay, while the hidden
        // elements finish their one-second fade.
        door.transform.DOLocalMoveY(4, 1).SetDelay(1).OnStart(delegate { AudioManager.Instance.PlaySound("OpeningShutters"); }).OnComplete(delegate { controller.CompleteLevel(); });
        enabled = false;
    }
}

/*
 * Reports whether the part lies within 0.1 world units of validPos and is rotated within 5 degrees
 * of zero.
 */
using UnityEngine;

public class Level066Part : MonoBehaviour
{
    public Vector2 validPos;

    public bool IsValidPos()
    {
        if (Vector2.Distance(transform.position, validPos) < 0.1f)
        {
            if (transform.eulerAngles.z < 5 || transform.eulerAngles.z > 355)
            {
                return true;
            }
        }
        return false;
    }
}

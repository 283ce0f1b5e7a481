/*
 * Rotates this object to 25 degrees when device x acceleration exceeds 0.3, and back to level once
 * it falls to 0 or below. Between those values it keeps its current state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level073TillPhone : MonoBehaviour
{
    bool isTilted;

    private void Update()
    {
        if (!isTilted)
        {
            if (Input.acceleration.x > 0.3f)
            {
                isTilted = true;
                transform.DORotate(new Vector3(0f, 0f, 25f), .5f);
            }

        }

        if (isTilted)
        {
            if (Input.acceleration.x <= 0f)
            {
                isTilted = false;
                transform.DORotate(Vector3.zero, .5f);
            }
        }
    }
}

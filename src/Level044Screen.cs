/*
 * Turns the two pans' summed weight into a dial rotation and completes the level when the scale
 * balances. Each pan change calls GetWeight, which feeds Screen and then CheckWeight. The level
 * completes once every item sits on exactly one pan and the total is 0.
 */
using UnityEngine;
using DG.Tweening;

public class Level044Screen : MonoBehaviour
{
    public Level044Libra leftLibra;
    public Level044Libra rightLibra;
    public Level044Item[] items;
    bool isComplete;
    public LocationController controller;

    public void GetWeight ()
    {
        int totalWeight = leftLibra.GetWeight () + rightLibra.GetWeight ();
        Screen (totalWeight);
    }

    void Screen (int weight)
    {
        // Totals from -4 to 4 each have an angle, and totals beyond clamp to 110 or 250 degrees.
        // With empty pans the left offset gives -1, so the dial rests at 40.
        switch (weight) {
        case -4:
            transform.DORotate (new Vector3 (0, 0, 100), 0.3f);
            break;
        case -3:
            transform.DORotate (new Vector3 (0, 0, 87), 0.3f);
            break;
        case -2:
            transform.DORotate (new Vector3 (0, 0, 70), 0.3f);
            break;
        case -1:
            transform.DORotate (new Vector3 (0, 0, 40), 0.3f);
            break;
        case 0:
            transform.DORotate (new Vector3 (0, 0, 0), 0.3f);
            break;
        case 1:
            transform.DORotate (new Vector3 (0, 0, 320), 0.3f);
            break;
        case 2:
            transform.DORotate (new Vector3 (0, 0, 290), 0.3f);
            break;
        case 3:
            transform.DORotate (new Vector3 (0, 0, 270), 0.3f);
            break;
        case 4:
            transform.DORotate (new Vector3 (0, 0, 260), 0.3f);
            break;
        }
        if (weight < -4) {
            transform.DORotate (new Vector3 (0, 0, 110), 0.3f);
        } else if (weight > 4) {
            transform.DORotate (new Vector3 (0, 0, 250), 0.3f);
        }
        CheckWeight (weight);
    }

    void CheckWeight (int weight)
    {
        // isComplete blocks a second OpenDoor, since pans can still call GetWeight after this
        // component is disabled.
        if (!isComplete) {
            // Breaks at the first item not on exactly one pan; the door opens only when the last item is
            // reached and the total is exactly 0.
            for (int i = 0; i < items.Length; i++) {
                if (!items [i].inScale || leftLibra.items.Contains (items [i]) == rightLibra.items.Contains (items [i]))
                    break;
                if (i == items.Length - 1 && weight == 0)
                    OpenDoor ();
            }
        }
    }

    void OpenDoor ()
    {
        isComplete = true;
        for (int i = 0; i < items.Length; i++) {
            // Turning off item colliders stops any further dragging once the scale is solved.
            items [i].GetComponent <Collider2D> ().enabled = false;
        }
        controller.CompleteLevel ();
        enabled = false;
    }
}

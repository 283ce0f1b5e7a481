/*
 * Holds the items on one scale pan and gives their weight as a signed value, negative on the left
 * pan and positive on the right. Every push or pop makes the screen recompute.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level044Libra : MonoBehaviour
{
    public Level044Screen screen;
    public bool isLeft;
    public List<Level044Item> items = new List<Level044Item> ();

    public void PushItem (Level044Item item)
    {
        // Adds the item only if it is absent: pushing C onto [A, B] reaches the last index
        // unmatched and adds it, while pushing A breaks at once.
        if (items.Count > 0) {
            for (int i = 0; i < items.Count; i++) {
                if (items [i] == item)
                    break;
                if (i == items.Count - 1)
                    items.Add (item);
            }
        } else
            items.Add (item);
        screen.GetWeight ();
    }

    public void PopItem (Level044Item item)
    {
        for (int i = 0; i < items.Count; i++) {
            if (items [i] == item) {
                items.Remove (items [i]);
            }
        }
        screen.GetWeight ();
    }

    public int GetWeight ()
    {
        int vecWeight = 0;
        for (int i = 0; i < items.Count; i++) {
            if (items [i] != null) {
                if (isLeft)
                    vecWeight -= items [i].weight;
                else
                    vecWeight += items [i].weight;
            }
        }
        // The left pan adds a fixed -1, so two empty pans total -1, not 0.
        if (isLeft)
            vecWeight -= 1;

        return vecWeight;
    }
}

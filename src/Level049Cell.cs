/*
 * Marks one board slot and holds the Level049Item currently in it.
 */
using UnityEngine;

public class Level049Cell : MonoBehaviour
{
    public Level049Item currentItem;
}

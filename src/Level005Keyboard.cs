/*
 * Declares a Keyboard subtype for this level with no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level005Keyboard : Keyboard
{
}

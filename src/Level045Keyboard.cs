/*
 * A Keyboard with nothing overridden or added, so its inherited behaviour applies unchanged.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level045Keyboard : Keyboard
{
}

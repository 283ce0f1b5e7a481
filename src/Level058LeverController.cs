/*
 * Builds the lever sequence one value at a time and checks each prefix against validValue.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level058LeverController : MonoBehaviour
{
    public string validValue;

    private string currentValue;

    public SpriteRenderer doorNumbers;
    public LocationController controller;
    public Collider2D[] levers;

    public void PutValue(string value)
    {
        // currentValue starts as null, and concatenating onto null gives just the new value.
        currentValue += value;

        if (currentValue.Length <= validValue.Length)
        {
            // Prefix check: with validValue "2314", the input "23" passes and waits for more,
            // while "21" clears the input and plays the error sound. Input longer than validValue
            // also clears.
            if (!validValue.Substring(0, currentValue.Length).Equals(currentValue))
            {
                DontCorrectValue();
            }
            else if (validValue.Equals(currentValue))
            {
                CorrectValue();
            }
        }
        else
        {
            DontCorrectValue();
        }
    }


    void DontCorrectValue()
    {
        currentValue = string.Empty;
        AudioManager.Instance.PlaySound("Error");
    }

    void CorrectValue()
    {
        foreach (var item in levers)
        {
            item.enabled = false;
        }

        controller.CompleteLevel();
    }
}

/*
 * Turns a dial that follows the pointer while pressed and reads one digit on each release,
 * building a code that is checked against validValue. Update rotates the object toward the pointer
 * only while isUsed is set by the pointer-down and pointer-up handlers. On release, CheckAngle
 * maps the resting angle to a digit, and PutValue appends it and tests the entry as a prefix of
 * validValue. A full match freezes the dial, fades out hideElements and completes the level.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level050Ring : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private float angle = 0.0f;
    private float prePos = 0.0f;
    private Vector3 mousePosition;
    private bool isUsed = false;
    public string validValue;
    /// <summary>
    /// Holds the digits entered so far; any wrong digit clears the whole entry.
    /// </summary>
    private string currentValue = string.Empty;

    // Variables
    private bool isComplete = false;
    public LocationController controller;
    public SpriteRenderer[] hideElements;

    public void OnPointerDown (PointerEventData eventData)
    {
        isUsed = true;
    }

    public void OnPointerUp (PointerEventData eventData)
    {
        isUsed = false;

        // After the code is complete, releases add no more digits.
        if (!isComplete)
        {
            CheckAngle();
        }
    }

    private void Update ()
    {
        if (isUsed)
        {
            prePos = transform.eulerAngles.z;

            mousePosition = Input.mousePosition;
            mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
            // Vector2.Angle only returns 0–180, so the sign comes from whether the pointer is
            // above or below the pivot, and the -90 points the object's local up axis at the
            // pointer. For example, a pointer straight above gives angle 90 and z 0, and a pointer
            // straight right gives z -90.
            angle = Vector2.Angle (Vector2.right, mousePosition - transform.position);
            
            transform.eulerAngles = new Vector3
            (
                0,
                0,
                transform.position.y < mousePosition.y ? angle - 90 : -angle - 90
            );
        }
    }

    private void CheckAngle ()
    {
        AudioManager.Instance.PlaySound("Tap");
        
        // eulerAngles.z reads back in the 0–360 range, so the first band wraps around zero. The
        // bounds are strict, so exactly 15, 75, 105, 135, 255 or 285 falls through to digit 0. For
        // example, z 90 gives 2 and z 270 gives 4.
        if (transform.eulerAngles.z < 15 || transform.eulerAngles.z > 345)
            PutValue(1);
        else if (transform.eulerAngles.z < 105 && transform.eulerAngles.z > 75)
            PutValue(2);
        else if (transform.eulerAngles.z < 135 && transform.eulerAngles.z > 105)
            PutValue(3);
        else if (transform.eulerAngles.z < 285 && transform.eulerAngles.z > 255)
            PutValue(4);
        else
            PutValue(0);
    }

    private void PutValue (int value)
    {
        // Each release appends exactly one digit, so a code of length n needs n releases.
        currentValue += value.ToString ();

        if (currentValue.Length > validValue.Length)
        {
            DontRight ();
        }
        else
        {
            // A digit that breaks the prefix clears the entry. With validValue "2413", the entries
            // 2, 4, 2 reset on the third release, and input starts over.
            if (!validValue.Substring (0, currentValue.Length).Equals (currentValue))
            {
                DontRight ();
            }
            else if (validValue.Equals (currentValue))
            {
                GetComponent<Collider2D> ().enabled = false;
                isComplete = true;

                foreach (SpriteRenderer sr in hideElements)
                {
                    // Only renderers that are not already fully transparent get a fade.
                    if (!sr.color.a.Equals (0))
                    {
                        sr.DOFade (0, 0.8f);
                    }
                }
            	
                controller.CompleteLevel();
                
            }
        }
    }

    private void DontRight ()
    {
        AudioManager.Instance.PlaySound("Error");
        currentValue = string.Empty;
    }  
}

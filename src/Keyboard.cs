using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A code keypad. A tap types the key nearest the pointer (the key children, each named after the
/// character it types); a full-length wrong code plays "Error" and clears, the right one calls
/// OnCorrectPassword.
/// </summary>
public class Keyboard : MonoBehaviour, IPointerClickHandler
{
    public LocationController controller;
    public string password;

    private string input = "";

    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 point = Camera.main.ScreenToWorldPoint(eventData.position);
        Transform nearestKey = null;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform key = transform.GetChild(i);
            if (key.name.Length == 1 && (nearestKey == null || Vector2.Distance(point, key.position) < Vector2.Distance(point, nearestKey.position)))
            {
                nearestKey = key;
            }
        }
        if (nearestKey == null)
        {
            return;
        }
        AudioManager.Instance.PlaySound("Tap");
        input += nearestKey.name;
        if (input == password)
        {
            input = "";
            OnCorrectPassword();
        }
        else if (input.Length >= password.Length)
        {
            input = "";
            AudioManager.Instance.PlaySound("Error");
        }
    }

    /// <summary>
    /// The right code completes the level; a level that does more overrides this.
    /// </summary>
    public virtual void OnCorrectPassword()
    {
        controller.CompleteLevel();
    }
}

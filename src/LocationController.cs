using UnityEngine;
using DG.Tweening;

/// <summary>
/// The root of a level's location. Completing the level records it in the saved progress once and
/// lets GameManager go on; later calls do nothing.
/// </summary>
public class LocationController : MonoBehaviour
{
    private bool completed = false;

    public void CompleteLevel()
    {
        if (completed)
        {
            return;
        }
        completed = true;
        int level = GameManager.Instance.currentLevel;
        if (level > PreferencesManager.Instance.GetProgress())
        {
            PreferencesManager.Instance.SetProgress(level);
        }
        GameManager.Instance.OnLevelCompleted();
    }

    public void Shake(float duration, float strength)
    {
        transform.DOShakePosition(duration, strength);
    }
}

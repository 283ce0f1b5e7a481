/*
 * Keeps the first instance as Instance, shows shakeHint on Shake and hides it on Reset; shakeHint
 * must be set before either call.
 */
using UnityEngine;

/// <summary>
/// The on-screen hints of the first levels.
/// </summary>
public class TutorialController : MonoBehaviour
{
    public GameObject shakeHint;

    public static TutorialController Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public void Shake()
    {
        shakeHint.SetActive(true);
    }

    public void Reset()
    {
        shakeHint.SetActive(false);
    }
}

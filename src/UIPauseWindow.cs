using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pause window; its sound button mutes and unmutes the game, and its icon shows which.
/// </summary>
public class UIPauseWindow : UIWindow
{
    public Image soundIcon;
    public Sprite soundOnIcon;
    public Sprite soundOffIcon;

    public void UpdateMuteIconState()
    {
        soundIcon.sprite = AudioManager.Instance.muted ? soundOffIcon : soundOnIcon;
    }

    public void ToggleSound()
    {
        AudioManager.Instance.muted = !AudioManager.Instance.muted;
        AudioManager.Instance.PlaySound("Tap");
        UpdateMuteIconState();
    }
}

using UnityEngine;

/// <summary>
/// The base of the menu's widgets.
/// </summary>
public class UIWidget : MonoBehaviour
{
    public virtual void Initialize()
    {
    }

    public virtual void Show()
    {
    }

    public virtual void Hide()
    {
    }

    public virtual void OnWidgetEnable()
    {
    }

    void OnEnable()
    {
        OnWidgetEnable();
    }
}

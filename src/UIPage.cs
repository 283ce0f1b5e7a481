using UnityEngine;

/// <summary>
/// A page of the menu, and the page that the back button returns to from it.
/// </summary>
[RequireComponent(typeof(CanvasGroup))]
public class UIPage : MonoBehaviour
{
    public UIManager.Page page;
    public UIPage previousPage;
}

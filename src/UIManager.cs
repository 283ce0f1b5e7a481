/*
 * Runs the menu UI. It switches between the main and levels pages with half-second CanvasGroup
 * fades, keeps a stack of modal windows loaded from Resources, and toggles the language between
 * two values. Awake registers the first instance as Instance. Start then loads the five window
 * prefabs into a dictionary keyed by name and builds the level buttons. ShowWindow hides the top
 * window and pushes the new one, and CloseWindow pops it and shows the one beneath. The dim
 * overlay fades in with the first window and fades out once the stack empties.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening;
using UnityEngine.UI;
using SmartLocalization;

public class UIManager : MonoBehaviour {

    // Class manage UI

    public enum Page {
        MAIN,
        LEVELS
    }

    public delegate void OnShowLevelHandler();

    public UIPage[] pages;
    public UIPage currentPage;
    public UIPage previousPage;
    public UILevelsController levelsController;

    public Button backButton;

    public GameObject uiMenu;
    public GameObject uiInventory;
    public GameObject uiBackground;

    public Image langIcon;
    public Sprite langIconEN;
    public Sprite langIconRU;

    /// <summary>
    /// True while a page switch is fading. SwitchPage returns early while it is set, and only the
    /// end of the new page's fade-in clears it.
    /// </summary>
    private bool uiLocked = false;

    /// <summary>
    /// Only the first UIManager to wake sets this, and UIWindow.Close reaches the manager through
    /// it.
    /// </summary>
    public static UIManager Instance {
        get;
        private set;
    }

    public Transform widgetsParent;

    public Image windowsBlackHover;

    /// <summary>
    /// The top entry is the window on screen. This stays null until the first ShowWindow call
    /// creates it.
    /// </summary>
    private Stack<UIWindow> windowsStack;
    /// <summary>
    /// Filled once in Start. ShowWindow ignores any name that is not a key here.
    /// </summary>
    private Dictionary<string, UIWidget> widgets;
    public static string WIDGET_HELP_WINDOW = "HelpAndPassWindow";
    public static string WIDGET_PAUSE_WINDOW = "PauseWindow";
    public static string WIDGET_SHOP_WINDOW = "ShopWindow";
    public static string WIDGET_LAST_LEVEL_WINDOW = "LastLevelWindow";
    public static string WIDGET_BEGGAR_WINDOW = "BeggarWindow";

    void Awake() {
        if (Instance == null) {
            Instance = this;
        }
    }

    // Use this for initialization
    void Start () {
        this.UpdateLangIcon();
        this.LoadWidgets();
        this.levelsController.InstanceLevelsButtons();
        // Applies the stored language to SmartLocalization, then refreshes the icon from the same
        // preference.
        SmartLocalization.LanguageManager.Instance.ChangeLanguage(PreferencesManager.Instance.GetLang());
        Instance.UpdateLangIcon();
    }

    public void UpdateLangIcon() {
        // Any stored value other than LANGUAGE_EN shows the RU sprite.
        if (PreferencesManager.Instance.GetLang() == PreferencesManager.LANGUAGE_EN) {
            this.langIcon.sprite = this.langIconEN;
        } else {
            this.langIcon.sprite = this.langIconRU;
        }
    }

    public void ChangeLanguage() {
        // EN becomes RU and anything else becomes EN. The new value is saved first, so the
        // localization call and the icon both read it back.
        if (PreferencesManager.Instance.GetLang() == PreferencesManager.LANGUAGE_EN) {
            PreferencesManager.Instance.SetLang(PreferencesManager.LANGUAGE_RU);
        } else {
            PreferencesManager.Instance.SetLang(PreferencesManager.LANGUAGE_EN);
        }
        SmartLocalization.LanguageManager.Instance.ChangeLanguage(PreferencesManager.Instance.GetLang());
        AudioManager.Instance.PlaySound("Tap");
        this.UpdateLangIcon();
    }

    private void LoadSingleWidget(string name, string path) {
        // The prefab must carry a UIWidget. Parenting comes before Initialize, so the window's
        // local scale is reset relative to widgetsParent.
        GameObject go = (GameObject)Instantiate(Resources.Load(path));
        UIWidget widget = go.GetComponent<UIWidget>();
        go.transform.SetParent(this.widgetsParent);
        widget.Initialize();
        // Dictionary.Add throws if the same name is loaded twice.
        this.widgets.Add(name, widget);
    }

    private void LoadWidgets() {
        this.widgets = new Dictionary<string, UIWidget>();
        this.LoadSingleWidget(UIManager.WIDGET_HELP_WINDOW, "Windows/HelpAndPassWindow");
        this.LoadSingleWidget(UIManager.WIDGET_PAUSE_WINDOW, "Windows/PauseWindow");
        this.LoadSingleWidget(UIManager.WIDGET_SHOP_WINDOW, "Windows/ShopWindow");
        this.LoadSingleWidget(UIManager.WIDGET_LAST_LEVEL_WINDOW, "Windows/LastLevelWindow");
        this.LoadSingleWidget(UIManager.WIDGET_BEGGAR_WINDOW, "Windows/BeggarWindow");
    }

    public void ShowWindow(string name) {
        AudioManager.Instance.PlaySound("Tap");
        if (this.windowsStack == null) {
            this.windowsStack = new Stack<UIWindow>();
        }
        if (this.widgets.ContainsKey(name)) {
            // Only the current top window is hidden. Windows further down are already hidden,
            // because each was hidden when something covered it.
            if (this.windowsStack.Count > 0) {
                UIWindow lastUICompon = this.windowsStack.Peek();
                if (lastUICompon != null) {
                    lastUICompon.Hide();
                }
            }
            // The overlay fades in only when it is inactive, so stacking a second window does not
            // replay the fade.
            if (!windowsBlackHover.gameObject.activeSelf) {
                this.windowsBlackHover.gameObject.SetActive(true);
                this.windowsBlackHover.DOFade(0.7f, 0.5f);
            }
            // Every registered widget is cast to UIWindow, and this cast throws for any other
            // widget type.
            UIWindow window = (UIWindow) this.widgets[name];
            this.windowsStack.Push(window);
            window.Show();

            // The check matches the exact type, so the pause window refreshes its mute icon on
            // every show.
            if (window.GetType() == typeof(UIPauseWindow)) {
                ((UIPauseWindow)window).UpdateMuteIconState();
            }
        }
    }

    public void CloseWindow() {
        AudioManager.Instance.PlaySound("Tap");
        // An empty stack only plays the sound. For example, with Shop under Help, closing Help
        // shows Shop again. Closing Shop next fades the overlay out and deactivates it, so the
        // next ShowWindow fades it back in.
        if (this.windowsStack.Count > 0) {
            UIWindow window = this.windowsStack.Pop();
            window.Hide();
            if (this.windowsStack.Count > 0) {
                UIWindow previousWin = this.windowsStack.Peek();
                previousWin.Show();
            } else {
                this.windowsBlackHover.DOFade(0f, 0.5f).OnComplete(() => {
                    this.windowsBlackHover.gameObject.SetActive(false);
                });
            }
        }
    }

    public UIWindow GetCurrentWindow() {
        if (this.windowsStack.Count > 0) {
            return this.windowsStack.Peek();
        }
        return null;
    }

    public void SwitchPage(Page targetPageType) {
        // Try to switch page
        if (this.uiLocked == true) {
            return;
        }
        this.uiLocked = true;

        // Fading from old page
        this.currentPage.GetComponent<CanvasGroup>().DOFade(0f, 0.5f).OnComplete(() => {
            this.OnPageHidden(this.previousPage.gameObject);
        });

        this.previousPage = this.currentPage;
        // The button is interactable by default, and the MAIN case turns this back off.
        this.backButton.interactable = true;
        
        // Change pages
        switch (targetPageType) {
            // On the main page the back button fades out and is then deactivated. On the levels
            // page it is reactivated and faded in.
            case Page.MAIN:
                this.backButton.interactable = false;
                this.currentPage = this.GetPageByType(Page.MAIN);
                if (this.backButton.gameObject.activeSelf) {
                    this.backButton.GetComponent<CanvasGroup>().DOFade(0f, 0.5f).OnComplete(() => {
                        this.backButton.gameObject.SetActive(false);
                    });
                }
                break;
            case Page.LEVELS:
                this.currentPage = this.GetPageByType(Page.LEVELS);
                if (!this.backButton.gameObject.activeSelf) {
                    this.backButton.gameObject.SetActive(true);
                    this.backButton.GetComponent<CanvasGroup>().DOFade(1f, 0.5f);
                }
                break;
            default:
                break;
        }
       
        // Fading from new page
        this.currentPage.gameObject.SetActive(true);
        this.currentPage.GetComponent<CanvasGroup>().DOFade(1f, 0.5f).OnComplete(() => {
            this.uiLocked = false;
        });
    }

    private void OnPageHidden(GameObject pageGameObject) {
        pageGameObject.SetActive(false);
    }

    /// <summary>
    /// Returns the first page whose enum matches, or null if none does.
    /// </summary>
    private UIPage GetPageByType(Page pageType) {
        for (int i = 0; i < this.pages.Length; i++) {
            if (this.pages[i].page.Equals(pageType)) {
                return this.pages[i];
            }
        }
        return null;
    }

    public void SwitchBack() {
        // This uses the back link set on the current UIPage, not the manager's previousPage field,
        // and does nothing when that link is null.
        if (this.currentPage.previousPage != null) {
            AudioManager.Instance.PlaySound("Tap");
            this.SwitchPage(this.currentPage.previousPage.page);
        }
    }

    /// <summary>
    /// Unlike the other page switches, this plays no tap sound.
    /// </summary>
    public void SwitchToMainPage() {
        this.SwitchPage(Page.MAIN);
    }

    public void SwitchToLevelsPage() {
        AudioManager.Instance.PlaySound("Tap");
        this.SwitchPage(Page.LEVELS);
    }

    public void HideMenu() {
        this.uiMenu.SetActive(false);
    }

    /// <summary>
    /// Only ShowMenu touches the background; HideMenu leaves it active.
    /// </summary>
    public void ShowMenu() {
        this.uiMenu.SetActive(true);
        this.uiBackground.SetActive(true);
    }

    public void HideInventory() {
        this.uiInventory.SetActive(false);
    }

    public void ShowInventory() {
        this.uiInventory.SetActive(true);
    }
}

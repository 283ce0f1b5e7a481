/*
 * Builds the whole starting scene by hand: the managers, the UI pages and buttons, the inventory
 * row and the dark overlay, with each button wired to a UIManager, UIPauseWindow or window method.
 * Every object comes from Add, so each one carries a SpriteRenderer and a Collider2D. AddComponent
 * wakes a script at once only when its object is in the scene and active. The order of creation
 * and of SetActive calls therefore decides which scripts wake now and which wait until their
 * object is shown. The window prefabs and the level button are handed to Resources before their
 * scripts are added, so those scripts never wake here.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the main scene as the Unity scene holds it, and hands Resources the window prefabs and
/// the level button.
/// </summary>
public static class MainScene
{
    /// <summary>
    /// Each name becomes a one-second mono clip with that name (44100 samples at 44100 Hz), stored
    /// in AudioManager.sounds in this order.
    /// </summary>
    public static readonly string[] SOUNDS = { "Tap", "OpeningShutters", "Blow", "Unlock", "AxeHit", "Beep", "BreakMetal", "DragWood", "Error", "Steam", "CottonRip", "DragPaper", "Electricity", "Magic", "Spell", "Water2", "CreakMetal", "Glass", "Leaves", "Blood", "Iron", "NogMetal", "ScissorsCut", "Water", "Accept", "Cat", "ColtShoot", "DragWoodLooped", "Fear", "Frog", "HitWood", "Hmm" };
    public const int CELLS = 6;

    /// <summary>
    /// Clears the world and builds the scene; its scripts wake now and start on the first frame.
    /// </summary>
    public static void Build()
    {
        EngineHost.Reset();
        AudioManager audio = Add("AudioManager", null).AddComponent<AudioManager>();
        audio.sounds = new AudioClip[SOUNDS.Length];
        for (int i = 0; i < SOUNDS.Length; i++)
        {
            audio.sounds[i] = AudioClip.Create(SOUNDS[i], 44100, 1, 44100, false);
        }
        // Each AddComponent on these root objects wakes its script at once, because they are
        // active and in the scene, so managers created earlier already exist when later ones wake.
        Add("PreferencesManager", null).AddComponent<PreferencesManager>();
        Add("GameManager", null).AddComponent<GameManager>();
        TutorialController tutorial = Add("TutorialController", null).AddComponent<TutorialController>();
        tutorial.shakeHint = Add("ShakeHint", tutorial.transform);
        // The hint stays hidden until TutorialController.Shake shows it, and Reset hides it again.
        tutorial.shakeHint.SetActive(false);

        UIManager ui = Add("UIManager", null).AddComponent<UIManager>();
        ui.uiBackground = Add("Background", ui.transform);
        ui.uiMenu = Add("Menu", ui.transform);
        UIPage main = Page("MainPage", UIManager.Page.MAIN, ui.uiMenu.transform);
        UIPage levels = Page("LevelsPage", UIManager.Page.LEVELS, ui.uiMenu.transform);
        // The levels page starts hidden, with the main page as the page to go back to, and main is
        // set as the current page.
        levels.previousPage = main;
        levels.gameObject.SetActive(false);
        ui.pages = new UIPage[] { main, levels };
        ui.currentPage = main;
        // The levels page is already inactive at this point, so AddComponent does not wake this
        // controller here.
        ui.levelsController = Add("Levels", levels.transform).AddComponent<UILevelsController>();
        ui.backButton = Button("BackButton", ui.uiMenu.transform, ui.SwitchBack);
        ui.backButton.gameObject.AddComponent<CanvasGroup>().alpha = 0;
        ui.backButton.gameObject.SetActive(false);
        Button("PlayButton", main.transform, ui.SwitchToLevelsPage);
        ui.langIcon = Button("LangButton", main.transform, ui.ChangeLanguage).gameObject.AddComponent<Image>();
        // These sprites carry only a name, and the name is what tells the two icons apart.
        ui.langIconEN = new Sprite { name = "IconEN" };
        ui.langIconRU = new Sprite { name = "IconRU" };

        ui.uiInventory = Add("Inventory", ui.transform);
        InventoryController inventory = ui.uiInventory.AddComponent<InventoryController>();
        inventory.cells = new InventoryCell[CELLS];
        for (int i = 0; i < CELLS; i++)
        {
            // x = i - 2.5 places the six cells one unit apart, from -2.5 to 2.5, centred on the
            // inventory, all at y = -4.5. The cells and the InventoryController wake now, because
            // the inventory is hidden only after this block.
            inventory.cells[i] = Add("Cell" + i, ui.uiInventory.transform, i - 2.5f, -4.5f).AddComponent<InventoryCell>();
            inventory.cells[i].transform.localScale = new Vector3(0.01f, 0.01f, 1);
        }
        Button("PauseButton", ui.uiInventory.transform, () => ui.ShowWindow(UIManager.WIDGET_PAUSE_WINDOW));
        ui.uiInventory.SetActive(false);

        ui.widgetsParent = Add("Widgets", ui.transform).transform;
        ui.windowsBlackHover = Add("BlackHover", ui.transform).AddComponent<Image>();
        // The overlay starts fully transparent and inactive.
        ui.windowsBlackHover.color = new Color(0, 0, 0, 0);
        ui.windowsBlackHover.gameObject.SetActive(false);

        Window<UIWindow>(UIManager.WIDGET_HELP_WINDOW);
        Window<UIWindow>(UIManager.WIDGET_SHOP_WINDOW);
        Window<UIWindow>(UIManager.WIDGET_LAST_LEVEL_WINDOW);
        Window<UIWindow>(UIManager.WIDGET_BEGGAR_WINDOW);
        UIPauseWindow pause = Window<UIPauseWindow>(UIManager.WIDGET_PAUSE_WINDOW);
        // The sound button is built inside the pause prefab, so every copy of that window brings
        // its own button.
        pause.soundIcon = Button("SoundButton", pause.transform, pause.ToggleSound).gameObject.AddComponent<Image>();
        pause.soundOnIcon = new Sprite { name = "SoundOn" };
        pause.soundOffIcon = new Sprite { name = "SoundOff" };

        GameObject levelButton = new GameObject("LevelButton");
        // The object is registered before its Button is added, so the button belongs to a resource
        // and not to the scene.
        EngineHost.AddResource("LevelButton", levelButton);
        levelButton.AddComponent<Button>();
    }

    /// <summary>
    /// A new object under a parent, with a sprite of the given alpha and, where asked, a collider.
    /// </summary>
    public static GameObject Add(string name, Transform parent, float x = 0, float y = 0, float alpha = 1, bool collider = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
        go.AddComponent<Collider2D>().enabled = collider;
        return go;
    }

    static UIPage Page(string name, UIManager.Page type, Transform parent)
    {
        UIPage page = Add(name, parent).AddComponent<UIPage>();
        page.page = type;
        return page;
    }

    static Button Button(string name, Transform parent, UnityEngine.Events.UnityAction onClick)
    {
        Button button = Add(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    // A window prefab with its close button, handed to Resources under Windows/.
    static T Window<T>(string name) where T : UIWindow
    {
        GameObject go = new GameObject(name);
        // Handing the object to Resources before adding T keeps the window script from waking now,
        // since AddComponent wakes only objects that are in the scene.
        EngineHost.AddResource("Windows/" + name, go);
        T window = go.AddComponent<T>();
        // The listener targets this prefab's window; when the prefab is copied, Cloner rebinds
        // UnityEvent listeners whose target lies inside the copied tree so that they point at the
        // copy.
        Button("CloseButton", go.transform, window.Close);
        return window;
    }
}

/*
 * Drives the main menu scene through taps and frames and checks UIManager's visible state: page
 * switching with the back button, stacked windows under a shared dim layer, the language and mute
 * toggles with their icons, level buttons gated by saved progress, and the native walkthrough
 * call. Most tests share Menu(), which builds the scene and runs one frame before reading the
 * UIManager singleton.
 */
using SmartLocalization;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Building alone is not enough; one frame must run before UIManager.Instance and its
    /// references are read.
    /// </summary>
    static UIManager Menu()
    {
        MainScene.Build();
        EngineHost.Frame();
        return UIManager.Instance;
    }

    [Fact]
    public void SwitchingPagesAndBack()
    {
        UIManager ui = Menu();
        Location.Tap("PlayButton", 1);
        Assert.Equal(UIManager.Page.LEVELS, ui.currentPage.page);
        // Leaving a page removes its object, so Find returns null for the previous page.
        Assert.Null(Location.Find("MainPage"));
        Assert.True(ui.backButton.gameObject.activeSelf && ui.backButton.interactable);
        Location.Tap("BackButton", 1);
        Assert.Equal(UIManager.Page.MAIN, ui.currentPage.page);
        Assert.Null(Location.Find("LevelsPage"));
        Assert.False(ui.backButton.gameObject.activeSelf);
    }

    [Fact]
    public void WindowsStackAndCloseWithTheDimLayer()
    {
        UIManager ui = Menu();
        ui.ShowWindow(UIManager.WIDGET_HELP_WINDOW);
        // Opening a second window hides the first rather than showing both; only the top one is
        // found until it closes.
        ui.ShowWindow(UIManager.WIDGET_SHOP_WINDOW);
        Location.Run(1);
        Assert.Equal(0.7f, ui.windowsBlackHover.color.a, 3);
        Assert.Equal("ShopWindow(Clone)", ui.GetCurrentWindow().name);
        Assert.Null(Location.Find("HelpAndPassWindow(Clone)"));
        Location.Tap("CloseButton", 1);
        // Closing the top window brings the one below back and keeps the dim layer, which goes
        // away only once the last window closes.
        Assert.True(Location.Find<UIWindow>("HelpAndPassWindow(Clone)").visible);
        Assert.True(ui.windowsBlackHover.gameObject.activeSelf);
        Location.Tap("CloseButton", 1);
        Assert.Null(ui.GetCurrentWindow());
        Assert.False(ui.windowsBlackHover.gameObject.activeSelf);
    }

    [Fact]
    public void LanguageSwitchAndTheSavedLanguageAtStart()
    {
        MainScene.Build();
        // The language is stored between building and the first frame, so the assertions check
        // that start-up applies the saved choice.
        PreferencesManager.Instance.SetLang(PreferencesManager.LANGUAGE_RU);
        EngineHost.Frame();
        Assert.Equal("ru", LanguageManager.Instance.CurrentLanguage);
        Assert.Equal("IconRU", UIManager.Instance.langIcon.sprite.name);
        // Each tap flips between RU and EN, updating the preference, the icon and the current
        // language together.
        Location.Tap("LangButton");
        Assert.Equal(PreferencesManager.LANGUAGE_EN, PreferencesManager.Instance.GetLang());
        Assert.Equal("IconEN", UIManager.Instance.langIcon.sprite.name);
        Assert.Equal("en", LanguageManager.Instance.CurrentLanguage);
        Location.Tap("LangButton");
        Assert.Equal("ru", LanguageManager.Instance.CurrentLanguage);
    }

    [Fact]
    public void MuteToggleAndItsIcon()
    {
        UIManager ui = Menu();
        ui.ShowWindow(UIManager.WIDGET_PAUSE_WINDOW);
        Location.Run(1);
        UIPauseWindow pause = (UIPauseWindow)ui.GetCurrentWindow();
        Assert.Equal("SoundOn", pause.soundIcon.sprite.name);
        Location.Tap("SoundButton");
        Assert.True(AudioManager.Instance.muted);
        Assert.Equal("SoundOff", pause.soundIcon.sprite.name);
        Location.Tap("SoundButton");
        Assert.False(AudioManager.Instance.muted);
        Assert.Equal("SoundOn", pause.soundIcon.sprite.name);
    }

    [Fact]
    public void LevelButtonsOpenUpToTheProgress()
    {
        new Location(7);
        // With progress 6, LevelButton007 opens level 7 while LevelButton008 leaves currentLevel
        // at 0; all 72 buttons exist either way.
        PreferencesManager.Instance.SetProgress(6);
        EngineHost.Frame();
        Location.Tap("PlayButton", 1);
        Location.Tap("LevelButton008");
        Assert.Equal(0, GameManager.Instance.currentLevel);
        Assert.Equal(72, Location.Find("Levels").transform.childCount);
        Location.Tap("LevelButton007");
        Assert.Equal(7, GameManager.Instance.currentLevel);
        Assert.False(UIManager.Instance.uiMenu.activeSelf);
        Assert.True(UIManager.Instance.uiInventory.activeSelf);
    }

    [Fact]
    public void VideoWalkthroughReachesAndroid()
    {
        // Output captures what the call emits, and the assertion checks that the activity and URL
        // reach the Android plugin method unchanged.
        string output = Location.Output(() => VideoWalkthroughPlugin.Show("http://localhost/help"));
        Assert.Contains("com.cysario.walkthrough.VideoWalkthroughPlugin.ShowWalkthrough(com.unity3d.player.UnityPlayer.currentActivity, http://localhost/help)", output);
    }
}

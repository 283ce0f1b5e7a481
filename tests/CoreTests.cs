/*
 * Checks the shared game systems on small scenes built in code with Location: picking up,
 * selecting, using and combining inventory items, entering a keypad code, saving progress when a
 * level completes, the window after the last level, and muted sound. Each test places objects,
 * starts the level, then drives it through Location's tap, select, type and run helpers and
 * EngineHost's input calls. It then asserts on inventory cells, the selected cell, level
 * completion, saved progress or the text printed during an action. State is read back through
 * InventoryController.Instance, GameManager.Instance and PreferencesManager.Instance after the
 * level is built.
 */
using UnityEngine;
using Xunit;

public class CoreTests
{
    /// <summary>
    /// Builds level 4 with a Head that combines with the Stick into a Hammer, a Hammer that starts
    /// inactive so it only comes from combining, and a Key whose Entity is disabled; the level is
    /// already started when it returns, so callers can tap at once.
    /// </summary>
    static Location ItemsLevel()
    {
        Location level = new Location(4);
        Entity head = level.Add<Entity>("Head", 1, 0);
        head.combineWith = level.Add<Entity>("Stick", 2, 0);
        head.combineResult = level.Add<Entity>("Hammer", 0, 0, 0, false);
        head.combineResult.gameObject.SetActive(false);
        level.Add<Entity>("Key", 3, 0).enabled = false;
        level.Start();
        return level;
    }

    /// <summary>
    /// Null when no cell is selected; the assertions compare it with null or with a specific cell.
    /// </summary>
    static InventoryCell Selected()
    {
        return InventoryController.Instance.GetSelectedCell();
    }

    [Fact]
    public void PickingUpSelectingAndUsingItems()
    {
        ItemsLevel();
        // Head is tapped first and lands in cell 0; the Key tap leaves the Key outside the
        // inventory, as its Entity was disabled.
        Location.Tap("Head");
        Location.Tap("Key");
        Assert.Equal(Location.Find<Entity>("Head"), InventoryController.Instance.cells[0].GetEntity());
        Assert.Null(Location.Find<Entity>("Key").GetCell());
        Assert.Null(Selected());
        // Select toggles: the first call selects the Head's cell, the second clears the selection,
        // and the third selects it again so that Use acts on a selected item.
        Location.Select("Head");
        Assert.Equal(InventoryController.Instance.cells[0], Selected());
        Location.Select("Head");
        Assert.Null(Selected());
        Location.Select("Head");
        Entity head = Location.Find<Entity>("Head");
        head.Use();
        // One 0.02 s run is enough for the used Head to be destroyed, its cell emptied and the
        // selection cleared; the destroyed object is checked with == so the engine's equality
        // decides, not a plain reference test.
        Location.Run(0.02f);
        Assert.Null(Selected());
        Assert.True(head == null);
        Assert.Null(InventoryController.Instance.cells[0].GetEntity());
    }

    [Fact]
    public void CombiningTwoItems()
    {
        ItemsLevel();
        Location.Tap("Head");
        Location.Tap("Stick", 1);
        Location.Select("Stick");
        // Stick is selected and its selection is tapped onto cell 0, which holds the Head; 0.1 s
        // later both ingredients are gone and the Hammer sits in cell 0, fully opaque with alpha
        // 1.
        EngineHost.Tap(InventoryController.Instance.cells[0]);
        Location.Run(0.1f);
        Assert.Null(Selected());
        Assert.Null(Location.Find("Head"));
        Assert.Null(Location.Find("Stick"));
        Assert.Equal(InventoryController.Instance.cells[0], Location.Find<Entity>("Hammer").GetCell());
        Assert.Equal(1f, Location.Find<SpriteRenderer>("Hammer").color.a);
    }

    [Fact]
    public void KeypadWrongAndRightCode()
    {
        // The keypad's code is 42; typing 24 must print an error sound.
        Location level = new Location(5);
        level.Keypad<Level005Keyboard>("42");
        level.Start();
        Assert.Contains("Sound: Error", Location.Output(() => Location.Type("Keypad", "24")));
        // Entering 4 and then 2 completes only on the last digit, which also shows that the wrong
        // 24 was discarded rather than kept as a prefix.
        Location.Type("Keypad", "4");
        Assert.False(level.Completed);
        Location.Type("Keypad", "2");
        Assert.True(level.Completed);
    }

    [Fact]
    public void CompletingALevelOnceStartsTheNext()
    {
        Location level = new Location(4);
        // A Level005 object is registered as the Levels/Level005 resource so that completing level
        // 4 has a next level to load.
        new GameObject("Level005").AddComponent<LocationController>();
        EngineHost.AddResource("Levels/Level005", GameObject.Find("Level005"));
        level.Start();
        // Completing level 4 leaves a saved progress of 9 untouched, and a second completion with
        // progress reset to 0 leaves 0, so only the first completion of the level writes progress.
        PreferencesManager.Instance.SetProgress(9);
        GameManager.Instance.currentLocationController.CompleteLevel();
        Assert.Equal(9, PreferencesManager.Instance.GetProgress());
        PreferencesManager.Instance.SetProgress(0);
        GameManager.Instance.currentLocationController.CompleteLevel();
        Assert.Equal(0, PreferencesManager.Instance.GetProgress());
        // After 1.1 s level 5 is current and the Level004(Clone) instance is gone; completing
        // level 5 then stores 5.
        Location.Run(1.1f);
        Assert.Equal(5, GameManager.Instance.currentLevel);
        Assert.Null(GameObject.Find("Level004(Clone)"));
        GameManager.Instance.currentLocationController.CompleteLevel();
        Assert.Equal(5, PreferencesManager.Instance.GetProgress());
    }

    [Fact]
    public void LastLevelShowsTheLastLevelWindow()
    {
        // Level 75 is completed and 1.1 s run; LastLevelWindow(Clone) must then be visible.
        Location level = new Location(75);
        level.Start();
        GameManager.Instance.currentLocationController.CompleteLevel();
        Location.Run(1.1f);
        Assert.True(GameObject.Find("LastLevelWindow(Clone)").GetComponent<UIWindow>().visible);
    }

    [Fact]
    public void MutedSoundPlaysNothing()
    {
        // Builds the main scene and runs one frame before AudioManager.Instance is used.
        MainScene.Build();
        EngineHost.Frame();
        // Output captures what the action prints; an unmuted sound prints one Sound: line, and
        // once muted is set nothing is printed.
        Assert.Equal("Sound: Blow", Location.Output(() => AudioManager.Instance.PlaySound("Blow")).Trim());
        AudioManager.Instance.muted = true;
        Assert.Equal("", Location.Output(() => AudioManager.Instance.PlaySound("Blow")));
    }
}

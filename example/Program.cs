/*
 * Runs the game as a console loop. It builds the scene and the two level locations, then runs one
 * frame so their scripts start. After that it reads one action per line, performs it, runs a frame
 * and reports only what has changed. The current level, the saved progress and the visible window
 * names are kept in locals and compared after each frame.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the main scene, hands Resources the locations of levels 004 and
/// 005 and runs the frames, reading the player's actions from standard input, one a line: "tap NAME",
/// "accel X Y Z", "wait SECONDS". It prints what the game does.
/// </summary>
public static class Program
{
    public static void Main()
    {
        MainScene.Build();
        Level004Location.Build();
        Level005Location.Build();
        EngineHost.Frame();
        int level = 0;
        int progress = PreferencesManager.Instance.GetProgress();
        string windows = "";
        // The first open level is progress + 1, but never below GameManager.firstLevel: with
        // progress 0 and firstLevel 4, this prints level 4.
        Console.WriteLine("Saved progress: level " + Math.Max(progress + 1, GameManager.Instance.firstLevel) + " open");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so "tap NAME" still gives two words when the words are
            // separated by several spaces.
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line);
            if (words[0] == "tap" && words.Length == 2)
            {
                // Find skips inactive objects and resources, so a hidden button or a prefab gives
                // the message below.
                GameObject target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("Nothing named " + words[1] + " is on screen");
                }
                else
                {
                    EngineHost.Tap(target);
                }
            }
            else if (words[0] == "accel" && words.Length == 4)
            {
                EngineHost.SetAcceleration(new Vector3(Number(words[1]), Number(words[2]), Number(words[3])));
            }
            else if (words[0] == "wait" && words.Length == 2)
            {
                EngineHost.Run(Number(words[1]));
            }
            else
            {
                Console.WriteLine("Unknown action; use tap NAME, accel X Y Z or wait SECONDS");
            }
            // A frame follows every non-empty line, including a line with an unknown action.
            EngineHost.Frame();
            if (GameManager.Instance.currentLevel != level)
            {
                level = GameManager.Instance.currentLevel;
                Console.WriteLine("Level " + level + " started");
            }
            if (PreferencesManager.Instance.GetProgress() != progress)
            {
                progress = PreferencesManager.Instance.GetProgress();
                // With progress 4, this prints that level 4 is completed and level 5 is open.
                Console.WriteLine("Level " + progress + " completed; saved progress: level " + (progress + 1) + " open");
            }
            if (VisibleWindows() != windows)
            {
                windows = VisibleWindows();
                Console.WriteLine(windows == "" ? "No window shown" : "Window shown:" + windows);
            }
        }
    }

    static string VisibleWindows()
    {
        string names = "";
        Transform widgets = UIManager.Instance.widgetsParent;
        for (int i = 0; i < widgets.childCount; i++)
        {
            // Every child of widgetsParent is expected to carry a UIWindow. The result lists the
            // names of the visible ones, each preceded by a space, or is an empty string when none
            // is visible.
            if (widgets.GetChild(i).GetComponent<UIWindow>().visible)
            {
                names += " " + widgets.GetChild(i).name;
            }
        }
        return names;
    }

    static float Number(string word)
    {
        // Invariant culture makes "0.5" parse the same on any system locale. Text that is not a
        // number makes float.Parse throw, and nothing in Main catches the exception.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}

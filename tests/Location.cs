using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A level's location as its prefab holds it, on the main scene, handed to Resources; the level is
/// then started through GameManager and played through the host, finding its objects by name.
/// </summary>
public class Location
{
    public readonly int level;
    public readonly GameObject root;
    public readonly LocationController controller;

    public Location(int level)
    {
        MainScene.Build();
        this.level = level;
        root = new GameObject("Level" + level.ToString("000"));
        EngineHost.AddResource("Levels/" + root.name, root);
        controller = root.AddComponent<LocationController>();
    }

    public GameObject Add(string name, float x = 0, float y = 0, float alpha = 1, bool collider = true, Transform parent = null)
    {
        return MainScene.Add(name, parent ?? root.transform, x, y, alpha, collider);
    }

    public T Add<T>(string name, float x = 0, float y = 0, float alpha = 1, bool collider = true, Transform parent = null) where T : Component
    {
        return Add(name, x, y, alpha, collider, parent).AddComponent<T>();
    }

    public SpriteRenderer Sprite(string name, float x = 0, float y = 0, float alpha = 1, bool collider = true, Transform parent = null)
    {
        return Add(name, x, y, alpha, collider, parent).GetComponent<SpriteRenderer>();
    }

    /// <summary>A keypad with the code, its keys 0 to 9 as children.</summary>
    public T Keypad<T>(string code, float x = 0, float y = -1) where T : Keyboard
    {
        T keypad = Add<T>("Keypad", x, y);
        keypad.controller = controller;
        keypad.password = code;
        for (int i = 0; i < 10; i++)
        {
            Add(i.ToString(), i % 5 * 0.4f - 0.8f, i / 5 * 0.4f, 1, false, keypad.transform);
        }
        return keypad;
    }

    public void Start()
    {
        EngineHost.Frame();
        GameManager.Instance.StartLevel(level);
        EngineHost.Frame();
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static T Find<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    public static void Run(float seconds)
    {
        EngineHost.Run(seconds);
    }

    public static void Tap(string name, float wait = 0.02f)
    {
        EngineHost.Tap(Find(name));
        Run(wait);
    }

    /// <summary>Taps the inventory cell that holds the named item.</summary>
    public static void Select(string item)
    {
        EngineHost.Tap(Find<Entity>(item).GetCell());
        Run(0.02f);
    }

    /// <summary>Selects an item and taps a target with it, then waits for the item's flight.</summary>
    public static void Use(string item, string target, float wait = 2)
    {
        Select(item);
        Tap(target, wait);
    }

    public static void Shake()
    {
        EngineHost.SetAcceleration(new Vector3(0, 0, -3));
        Run(0.04f);
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
    }

    public static void Type(string keyboard, string code)
    {
        foreach (char key in code)
        {
            EngineHost.Press(Find(keyboard), 0, Find(key.ToString()).transform.position);
            EngineHost.Release();
        }
        Run(0.02f);
    }

    /// <summary>What the game prints (its sounds among it) while it plays.</summary>
    public static string Output(System.Action play)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        try
        {
            play();
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return output.ToString();
    }

    public bool Completed
    {
        get { return PreferencesManager.Instance.GetProgress() == level; }
    }
}

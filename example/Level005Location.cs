using UnityEngine;

/// <summary>
/// The location of level 005 as its prefab holds it, handed to Resources: tap the paper and it
/// slides down; type the code, 4719, on the keypad by tapping its keys, named 0 to 9.
/// </summary>
public static class Level005Location
{
    public static GameObject Build()
    {
        GameObject root = new GameObject("Level005");
        EngineHost.AddResource("Levels/Level005", root);
        LocationController controller = root.AddComponent<LocationController>();

        MainScene.Add("Paper", root.transform, 1, 1).AddComponent<Level005Paper>();
        Level005Keyboard keypad = MainScene.Add("Keypad", root.transform, -1, -1).AddComponent<Level005Keyboard>();
        keypad.controller = controller;
        keypad.password = "4719";
        for (int i = 0; i < 10; i++)
        {
            MainScene.Add(i.ToString(), keypad.transform, i % 5 * 0.4f - 0.8f, i / 5 * 0.4f);
        }
        return root;
    }
}

using UnityEngine;

/// <summary>
/// The location of level 004 as its prefab holds it, handed to Resources: shake the phone, the
/// bottle goes and the key drops; take the key and open the lock with it.
/// </summary>
public static class Level004Location
{
    public static GameObject Build()
    {
        GameObject root = new GameObject("Level004");
        EngineHost.AddResource("Levels/Level004", root);
        LocationController controller = root.AddComponent<LocationController>();

        Entity key = MainScene.Add("Key", root.transform, 0.5f, -1, 0, false).AddComponent<Entity>();
        Level004ShakePhone shake = MainScene.Add("Shelf", root.transform, 1, 1, 0).AddComponent<Level004ShakePhone>();
        shake.milkBottle = MainScene.Add("Bottle", root.transform, 1, 1).GetComponent<SpriteRenderer>();
        shake.key = key.GetComponent<SpriteRenderer>();
        shake.dust = MainScene.Add("Dust", root.transform, 1, 0).AddComponent<ParticleSystem>();
        Level004Lock door = MainScene.Add("Lock", root.transform, -1, 0).AddComponent<Level004Lock>();
        door.keyEntity = key;
        door.controller = controller;
        return root;
    }
}

using UnityEngine;
using Xunit;

public class Levels057To075Tests
{
    [Fact]
    public void Level057()
    {
        Location level = new Location(57);
        Level057MusicBox box = level.Add<Level057MusicBox>("MusicBox", 0, -2);
        box.door = level.Add("Door", 0, 0).transform;
        box.controller = level.controller;
        box.notes = new Level057Note[3];
        for (int i = 0; i < 3; i++)
        {
            box.notes[i] = level.Add<Level057Note>("Note" + i, i - 1, -3);
            box.notes[i].clip = AudioClip.Create("N" + i, 22050, 1, 44100, false);
            box.notes[i].pitch = 1 + i * 0.2f;
            box.notes[i].musicBox = box;
        }
        int[] valid = { 2, 4, 0 };
        box.controllers = new Level057Controller[3];
        for (int i = 0; i < 3; i++)
        {
            box.controllers[i] = level.Add<Level057Controller>("Dial" + i, i - 1, 1.275f);
            box.controllers[i].validState = valid[i];
            box.controllers[i].currentState = 1;
            box.controllers[i].musicBox = box;
        }
        level.Start();
        Location.Tap("MusicBox", 2);
        Location.Tap("Note1", 0.5f);
        for (int i = 0; i < 3; i++)
        {
            for (int n = (valid[i] + 4) % 5; n > 0; n--) Location.Tap("Dial" + i, 0.1f);
        }
        Location.Run(4.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level058()
    {
        Location level = new Location(58);
        Level058LeverController levers = level.Add<Level058LeverController>("Levers", 0, 2, 1, false);
        levers.validValue = "312";
        levers.controller = level.controller;
        levers.doorNumbers = levers.GetComponent<SpriteRenderer>();
        levers.levers = new Collider2D[3];
        for (int i = 0; i < 3; i++)
        {
            Level058Lever lever = level.Add<Level058Lever>("Lever" + (i + 1), i - 1, 0);
            lever.value = (i + 1).ToString();
            lever.upLever = new Sprite { name = "up" };
            lever.downLever = new Sprite { name = "down" };
            lever.leverController = levers;
            levers.levers[i] = lever.GetComponent<Collider2D>();
        }
        level.Start();
        foreach (string lever in new[] { "Lever3", "Lever2", "Lever3", "Lever1", "Lever2" }) Location.Tap(lever, 0.4f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level059()
    {
        Location level = new Location(59);
        Level059EmptyFlask mix = level.Add<Level059EmptyFlask>("EmptyFlask", 0, -1, 1, false);
        mix.waterInFlask = level.Add("Water", 0, -1, 0, false).GetComponent<SpriteRenderer>();
        mix.magic = level.Add("Magic", 0, 2, 0, false).GetComponent<SpriteRenderer>();
        mix.monster = level.Add("Monster", 0, 2, 0, false).GetComponent<SpriteRenderer>();
        mix.man = level.Add("Man", 0, 2, 0, false).GetComponent<SpriteRenderer>();
        mix.doorColors = level.Add("DoorColors", 0, 3, 1, false).GetComponent<SpriteRenderer>();
        mix.frog = level.Add("Frog", 0, 2, 1, false).transform;
        mix.sign = level.Add<Level059Sign>("Sign", 1, 3, 0, false);
        mix.controller = level.controller;
        mix.validValue = "RYBRAF";
        string[] names = { "Red", "Yellow", "Blue", "Aquamarin", "Fiolet" };
        mix.flasks = new Level059Flask[5];
        for (int i = 0; i < 5; i++)
        {
            mix.flasks[i] = level.Add<Level059Flask>(names[i], i - 2, -3);
            mix.flasks[i].emptyFlask = mix.transform;
            mix.flasks[i].count = 2;
            mix.flasks[i].value = names[i].Substring(0, 1);
        }
        level.Start();
        foreach (char c in mix.validValue)
        {
            string flask = System.Array.Find(names, n => n[0] == c);
            EngineHost.Drag(Location.Find(flask), Location.Find(flask).transform.position, new Vector2(0, -1));
            Location.Run(0.6f);
        }
        EngineHost.Drag(Location.Find("EmptyFlask"), new Vector2(0, -1), new Vector2(0, 1), new Vector2(0, 2));
        Location.Run(4);
        Assert.True(level.Completed);
    }
}

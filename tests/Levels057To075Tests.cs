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

    [Fact]
    public void Level060()
    {
        Location level = new Location(60);
        Entity saw = level.Add<Entity>("Saw", 2, -2);
        Level060Stair stair = level.Add<Level060Stair>("Stair", -2, 0);
        stair.sawResultEntity = saw;
        stair.gameObject.AddComponent<Entity>().enabled = false;
        Entity key = level.Add<Entity>("Key", 0, 1, 1, false);
        Level060Croco croco = level.Add<Level060Croco>("Croco", 0, 1);
        croco.crocoAnimator = croco.gameObject.AddComponent<Animator>();
        croco.stairMetalInCroco = level.Add("MetalInCroco", 0, 1, 0, false).GetComponent<SpriteRenderer>();
        croco.key = key.GetComponent<SpriteRenderer>();
        croco.stairMetalEntity = stair.GetComponent<Entity>();
        Level060CrocoAnimator events = croco.gameObject.AddComponent<Level060CrocoAnimator>();
        events.crocoAnimator = croco.crocoAnimator;
        events.key = croco.key;
        events.stairMetal = croco.GetComponent<Collider2D>();
        Level060Lock lockTarget = level.Add<Level060Lock>("Lock", 1, -1);
        lockTarget.keyEntity = key;
        lockTarget.controller = level.controller;
        lockTarget.openedLock = level.Add("OpenedLock", 1, -1, 0, false).GetComponent<SpriteRenderer>();
        lockTarget.closedLock = lockTarget.GetComponent<SpriteRenderer>();
        lockTarget.hideElements = new[] { lockTarget.closedLock };
        level.Start();
        Location.Tap("Saw", 0.6f);
        Location.Tap("Croco", 1);
        Location.Find<Level060CrocoAnimator>("Croco").OnCompleteAnimation();
        Location.Use("Saw", "Stair", 2.5f);
        Location.Use("Stair", "Croco", 0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Lock", 2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level061()
    {
        Location level = new Location(61);
        Level061ChainsController chains = level.Add<Level061ChainsController>("Chains", 0, 0, 1, false);
        chains.door = level.Add("Door", 0, 0).transform;
        chains.controller = level.controller;
        int[] valid = { 3, 0, 2 };
        chains.chains = new Level061Chain[3];
        for (int i = 0; i < 3; i++)
        {
            chains.chains[i] = level.Add<Level061Chain>("Chain" + i, i - 1, 5);
            chains.chains[i].validState = valid[i];
            chains.chains[i].chainsController = chains;
        }
        level.Start();
        for (int i = 0; i < 3; i++)
        {
            for (int n = (valid[i] + 3) % 4; n > 0; n--) Location.Tap("Chain" + i, 0.6f);
        }
        Location.Run(2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level062()
    {
        Location level = new Location(62);
        Level062ShakePhone board = level.Add<Level062ShakePhone>("Board", 0, 2, 1, false);
        board.boardOnFloor = level.Add("BoardOnFloor", 0, -2, 0, false).GetComponent<SpriteRenderer>();
        Level062Rack rack = level.Add<Level062Rack>("Rack", 2, 0);
        rack.clothesOnRack = level.Add("ClothesOnRack", 2, 0.5f, 1, false).GetComponent<SpriteRenderer>();
        rack.clothesOnFloor = level.Add("ClothesOnFloor", 2, -2, 0, false).GetComponent<SpriteRenderer>();
        rack.gameObject.AddComponent<Entity>().enabled = false;
        Entity key = level.Add<Entity>("Key", -1, -2, 0, false);
        Level062Crack crack = level.Add<Level062Crack>("Crack", -1, -2, 0);
        crack.rackEntity = rack.GetComponent<Entity>();
        crack.boardOnFloor = board.boardOnFloor;
        crack.key = key.GetComponent<SpriteRenderer>();
        Level062Door door = level.Add<Level062Door>("Door", -2, 1);
        door.keyEntity = key;
        door.controller = level.controller;
        level.Start();
        Location.Shake();
        Location.Run(1);
        Location.Tap("Rack", 1);
        Location.Tap("Rack", 0.6f);
        Location.Use("Rack", "Crack", 1.5f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level063()
    {
        Location level = new Location(63);
        Entity[] keys = new Entity[3];
        string[] names = { "Bronze", "Silver", "Gold" };
        for (int i = 0; i < 3; i++) keys[i] = level.Add<Entity>(names[i] + "Key", i - 1, -2, i == 0 ? 1 : 0, false);
        Level063SlidePaper paper = level.Add<Level063SlidePaper>("Paper", -1, -2);
        paper.bronzeKey = keys[0].GetComponent<Collider2D>();
        Level063BronzeLock bronze = level.Add<Level063BronzeLock>("BronzeLock", -1, 1);
        bronze.closedBox = level.Add("ClosedBox", -1, 0, 1, false).GetComponent<SpriteRenderer>();
        bronze.openedBox = level.Add("OpenedBox", -1, 0, 0, false).GetComponent<SpriteRenderer>();
        Level063SilverLock silver = level.Add<Level063SilverLock>("SilverLock", 0, 1);
        silver.ambry = level.Add("Ambry", 0, 0, 1, false).GetComponent<SpriteRenderer>();
        Level063GoldLock gold = level.Add<Level063GoldLock>("GoldLock", 1, 1);
        gold.controller = level.controller;
        gold.door = level.Add("Door", 0, 2, 1, false).transform;
        bronze.nextKey = keys[1].GetComponent<SpriteRenderer>();
        silver.nextKey = keys[2].GetComponent<SpriteRenderer>();
        Level063Lock[] locks = { bronze, silver, gold };
        for (int i = 0; i < 3; i++)
        {
            locks[i].keyEntity = keys[i];
            locks[i].rotateAngle = 90;
            locks[i].endPosition = locks[i].transform.position;
        }
        bronze.locker = bronze.GetComponent<SpriteRenderer>();
        silver.locker = silver.GetComponent<SpriteRenderer>();
        gold.locker = gold.GetComponent<SpriteRenderer>();
        level.Start();
        EngineHost.Drag(Location.Find("Paper"), new Vector2(-1, -2.3f), new Vector2(-1, -2.6f));
        Location.Run(1);
        for (int i = 0; i < 3; i++)
        {
            Location.Tap(names[i] + "Key", 0.6f);
            Location.Use(names[i] + "Key", names[i] + "Lock", 1.5f);
        }
        Location.Run(1);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level064()
    {
        Location level = new Location(64);
        Random.InitState(64);
        Level064BtnController buttons = level.Add<Level064BtnController>("Buttons", 0, 0, 1, false);
        buttons.controller = level.controller;
        buttons.scaleLine = level.Add("ScaleLine", 2, 0, 1, false).transform;
        buttons.buttons = new Level064Button[9];
        buttons.lamps = new Level064Lamp[9];
        for (int i = 0; i < 9; i++)
        {
            buttons.buttons[i] = level.Add<Level064Button>("Button" + i, i % 3 - 1, i / 3 - 1, 0);
            buttons.lamps[i] = level.Add<Level064Lamp>("Lamp" + i, i % 3 - 1, i / 3 + 2, 0, false);
        }
        level.Start();
        bool[] held = new bool[9];
        for (int f = 0; f < 3000 && !level.Completed; f++)
        {
            for (int i = 0; i < 9; i++)
            {
                bool lit = Location.Find<SpriteRenderer>("Lamp" + i).color.a > 0.99f;
                if (lit && !held[i]) EngineHost.Press(Location.Find("Button" + i), i);
                if (!lit && held[i]) EngineHost.Release(i);
                held[i] = lit;
            }
            EngineHost.Frame();
        }
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level065()
    {
        Location level = new Location(65);
        Entity knife = level.Add<Entity>("Knife", 2, -2);
        Level065Tip tip = level.Add<Level065Tip>("Tip", 0, 2, 0);
        tip.knifeEntity = knife;
        Level065SquareController squares = level.Add<Level065SquareController>("Field", 0, 0, 1, false);
        squares.controller = level.controller;
        squares.field = squares.GetComponent<SpriteRenderer>();
        squares.squares = new Level065Square[4];
        for (int i = 0; i < 4; i++)
        {
            squares.squares[i] = level.Add<Level065Square>("Square" + i, i % 2, i / 2, 0);
            squares.squares[i].validState = i % 3 == 0 ? 1 : 0;
            squares.squares[i].squareController = squares;
        }
        level.Start();
        Location.Tap("Knife", 0.6f);
        Location.Use("Knife", "Tip", 2);
        Location.Tap("Square0", 0.1f);
        Location.Tap("Square3", 0.5f);
        Assert.True(level.Completed);
    }
}


/*
 * Plays levels 21 to 38 to completion on scenes built in code. Objects are added through Location,
 * the level scripts' fields are wired to them and to the level controller, and the level is
 * started. The solution is then played with taps, item uses, selections, drags, swipes,
 * multi-touch and tilts, with time run between steps. Two helpers build the Level037 parts and
 * perform a timed swipe. Level021 also counts a sound in the captured output, and Level035 and
 * Level037 check angles and positions along the way, not just the final Completed flag.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Levels021To038Tests
{
    [Fact]
    public void Level021()
    {
        Location level = new Location(21);
        Entity knife = level.Add<Entity>("Knife", -2, 2);
        Entity part = level.Add<Entity>("Part", 0, 0, 0, false);
        Level021Box box = level.Add<Level021Box>("Box", 0, 0, 0, false);
        box.knife = knife;
        box.openedBox = level.Sprite("OpenedBox", 0, 0, 0, false);
        box.buttonEntity = part.GetComponent<SpriteRenderer>();
        level.Add<Level021ShakePhone>("Phone", 0, 1).closedBox = box.GetComponent<SpriteRenderer>();
        Level021ButtonsController buttons = level.Add<Level021ButtonsController>("Door", 0, 2);
        buttons.controller = level.controller;
        buttons.door = buttons.transform;
        buttons.leftBtn = level.Add<Level021Button>("LeftBtn", -1, -2);
        buttons.rightBtn = level.Add<Level021Button>("RightBtn", 1, -2);
        // The Part item is the buttonEntity of both buttons; LeftBtn starts with isUsed true and a
        // Center sprite, and the Phone's shake script holds the closed Box's sprite.
        foreach (Level021Button button in new[] { buttons.leftBtn, buttons.rightBtn })
        {
            button.buttonEntity = part;
            button.btnController = buttons;
        }
        buttons.leftBtn.isUsed = true;
        buttons.leftBtn.centerButton = level.Sprite("Center", -1, -2, 0, false);
        level.Start();
        // The Knife is picked up and the phone shaken before the cut.
        Location.Tap("Knife", 0.6f);
        Location.Shake();
        Location.Run(0.6f);
        // Output captures the cut: using the Knife on the Box and then tapping the Box for 2 s
        // must print CottonRip exactly once, so the extra tap plays no second rip.
        string cut = Location.Output(() => { Location.Use("Knife", "Box", 0.1f); Location.Tap("Box", 2); });
        Assert.Single(Regex.Matches(cut, "Sound: CottonRip"));
        // The Part goes on LeftBtn, then touches 0 and 1 hold both buttons together for 1.2 s
        // before release.
        Location.Tap("Part", 0.6f);
        Location.Use("Part", "LeftBtn", 0.6f);
        EngineHost.Press(Location.Find("LeftBtn"), 0);
        EngineHost.Press(Location.Find("RightBtn"), 1);
        Location.Run(1.2f);
        EngineHost.Release(0);
        EngineHost.Release(1);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level022()
    {
        Location level = new Location(22);
        Entity key = level.Add<Entity>("Key", -2, 2);
        Entity pistol = level.Add<Entity>("Pistol", -1, 0, 0, false);
        Level022Holster holster = level.Add<Level022Holster>("Holster", -1, 0, 0);
        holster.keyEntity = key;
        holster.pistol = pistol.GetComponent<SpriteRenderer>();
        Level022Door door = level.Add<Level022Door>("Door", 1, 0);
        // Three Hole sprites on the Door, at y 0, 0.3 and 0.6.
        door.holes = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            door.holes[i] = level.Sprite("Hole" + i, 1, i * 0.3f, 0, false);
        }
        door.pistolEntity = pistol;
        door.cloutEntity = level.Add<Entity>("Clout", 2, 2);
        door.brokenDoor = new Sprite { name = "BrokenDoor" };
        door.controller = level.controller;
        level.Start();
        // Key and Clout are picked up and the Key is used on the Holster before the Pistol is
        // picked up and used on the Door; two taps on the Door, the Clout used on it and a final
        // tap finish the level.
        Location.Tap("Key");
        Location.Tap("Clout", 0.6f);
        Location.Use("Key", "Holster", 1.1f);
        Location.Tap("Pistol", 0.6f);
        Location.Use("Pistol", "Door", 0.6f);
        Location.Tap("Door", 0.6f);
        Location.Tap("Door", 0.6f);
        Location.Use("Clout", "Door", 0.3f);
        Location.Tap("Door");
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level023()
    {
        Location level = new Location(23);
        Level023BtnController buttons = level.Add<Level023BtnController>("Door", 0, 2);
        buttons.controller = level.controller;
        buttons.door = buttons.transform;
        buttons.buttons = new Level023Button[3];
        for (int i = 0; i < 3; i++)
        {
            Level023Button button = buttons.buttons[i] = level.Add<Level023Button>("Btn" + i, i - 1, 0);
            button.activeBtn = new Sprite { name = "Active" };
            button.btnController = buttons;
        }
        // Btn0 lists Btn1, Btn1 lists Btn0 and Btn2, and Btn2 lists none; the solution taps only
        // Btn0 and then Btn2 with 1.2 s.
        buttons.buttons[0].buttons = new[] { buttons.buttons[1] };
        buttons.buttons[1].buttons = new[] { buttons.buttons[0], buttons.buttons[2] };
        buttons.buttons[2].buttons = new Level023Button[0];
        level.Start();
        Location.Tap("Btn0");
        Location.Tap("Btn2", 1.2f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level024()
    {
        Location level = new Location(24);
        Entity axe = level.Add<Entity>("Axe", -2, 2);
        Entity knife = level.Add<Entity>("Knife", 2, 2);
        Entity apple = level.Add<Entity>("Apple", 1, 1, 0, false);
        Entity key = level.Add<Entity>("Key", -1, 0, 0);
        // The Key's Entity is disabled at setup, and the Pig sprite is shared by the window and
        // the Key's script.
        key.enabled = false;
        SpriteRenderer pig = level.Sprite("Pig", -1, 0.5f, 0, false);
        Level024Window window = level.Add<Level024Window>("Window", -1, 0.5f, 0);
        window.key = key.GetComponent<SpriteRenderer>();
        window.pig = pig;
        window.axeEntity = axe;
        Level024Apples tree = level.Add<Level024Apples>("Tree", 1, 1, 0);
        tree.knifeEntity = knife;
        tree.apple = apple.GetComponent<SpriteRenderer>();
        Level024Key keyScript = key.gameObject.AddComponent<Level024Key>();
        keyScript.appleEntity = apple;
        keyScript.pig = pig;
        Level024Door door = level.Add<Level024Door>("Door", 1, -1);
        door.controller = level.controller;
        door.keyEntity = key;
        level.Start();
        // Axe goes on the Window and Knife on the Tree, then the Apple is picked up and used on
        // the Key; only after that is the Key tapped, picked up and used on the Door.
        Location.Tap("Axe");
        Location.Tap("Knife", 0.6f);
        Location.Use("Axe", "Window", 2.2f);
        Location.Use("Knife", "Tree", 1.8f);
        Location.Tap("Apple", 0.6f);
        Location.Use("Apple", "Key", 1.4f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level025()
    {
        Location level = new Location(25);
        Level025Door door = level.Add<Level025Door>("Door", 0, 2);
        door.controller = level.controller;
        door.labirint = level.Add("Maze", 0, 0, 1, false).transform;
        // The Maze is scaled to 0.23 in x and y.
        door.labirint.localScale = new Vector3(0.23f, 0.23f, 1);
        Level025Point ball = level.Add<Level025Point>("Ball", 0, -1);
        ball.doorController = door;
        // The Ball's Rigidbody2D is kinematic with a gravity scale of 0.
        door.point = ball.gameObject.AddComponent<Rigidbody2D>();
        door.point.gravityScale = 0;
        door.point.isKinematic = true;
        level.Start();
        // After the Door is tapped, a tilt of (0, 1, 0) is held for 3 s.
        Location.Tap("Door", 0.6f);
        EngineHost.SetAcceleration(new Vector3(0, 1, 0));
        Location.Run(3);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level026()
    {
        Location level = new Location(26);
        Level026Hole hole = level.Add<Level026Hole>("Hole", 0, 0);
        hole.ballEntity = level.Add<Entity>("BallItem", -2, 2);
        Level026Ball ball = level.Add<Level026Ball>("Ball", 0, 0);
        // The Ball has a gravity-free Rigidbody2D and starts inactive.
        ball.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.gameObject.SetActive(false);
        ball.controller = level.controller;
        ball.door = level.Add("Door", 0, 3).transform;
        ball.button = level.Add("Button", 1.8f, 1.5f).transform;
        hole.ball = ball.transform;
        level.Start();
        // After the BallItem goes into the Hole, the tilt (1, 1, 0) points up and right from the
        // Ball at the origin, the side where the Button sits at (1.8, 1.5), and is held for 3 s.
        Location.Tap("BallItem", 0.6f);
        Location.Use("BallItem", "Hole", 1);
        EngineHost.SetAcceleration(new Vector3(1, 1, 0));
        Location.Run(3);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level027()
    {
        Location level = new Location(27);
        Level027WhitePoint ball = level.Add<Level027WhitePoint>("Ball", 0, 0);
        ball.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        // Red sits at (1, -1) and Green at (1, 1), seen from the Ball at the origin.
        ball.redPoints = new[] { level.Add("Red", 1, -1).transform };
        ball.greenPoint = level.Add("Green", 1, 1).transform;
        ball.door = level.Add("Door", 0, 3).transform;
        ball.controller = level.controller;
        level.Start();
        // After 1 s at rest, the tilt (1, -1) points toward Red for 1.5 s, then (1, 1) points
        // toward Green for 3.5 s.
        Location.Run(1);
        EngineHost.SetAcceleration(new Vector3(1, -1, 0));
        Location.Run(1.5f);
        EngineHost.SetAcceleration(new Vector3(1, 1, 0));
        Location.Run(3.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level028()
    {
        Location level = new Location(28);
        Entity key = level.Add<Entity>("Key", 2, -2, 1, false);
        Level028LampController lamp = level.Add<Level028LampController>("Lamp", -2, 0);
        lamp.rend = level.Sprite("Darkness", 0, 0, 1, false);
        // The lamp holds the Key's Collider2D, and its Darkness sprite is shared with the door.
        lamp.key = key.GetComponent<Collider2D>();
        Level028Door door = level.Add<Level028Door>("Door", 0, 2);
        door.keyEntity = key;
        door.controller = level.controller;
        door.lamp = lamp;
        door.darkness = lamp.rend;
        level.Start();
        // The Lamp is dragged through (-1, -2) and (1, -3) to (2, -3), ending at the Key's x of 2;
        // after 0.1 s the Key is picked up and used on the Door.
        EngineHost.Drag(Location.Find("Lamp"), new Vector2(-1, -2), new Vector2(1, -3), new Vector2(2, -3));
        Location.Run(0.1f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 0.1f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level029()
    {
        Location level = new Location(29);
        Entity item = level.Add<Entity>("PokerItem", -2, 2);
        Level029Poker area = level.Add<Level029Poker>("Area", 0, 0);
        area.pokerEntity = item;
        area.poker = level.Add("Poker", 0, 0, 1, false).transform;
        area.poker.gameObject.SetActive(false);
        area.fire = level.Add("Fire", 1, 0, 1, false).transform;
        area.hot = level.Sprite("Hot", 0, 0, 0, false);
        SpriteRenderer ice = level.Sprite("Ice", -1, 0, 1, false);
        // The Ice sprite is both one of the area's handles and the Handle's ice; the poker object
        // starts inactive.
        area.handles = new[] { ice.transform };
        Level029Handle handle = level.Add<Level029Handle>("Handle", -1, -1);
        handle.ice = ice;
        handle.handle = handle.GetComponent<SpriteRenderer>();
        Level029HandleController handles = level.Add<Level029HandleController>("Handles");
        handles.handles = new[] { handle };
        handles.pokerEntity = item;
        handles.controller = level.controller;
        handle.handleController = handles;
        level.Start();
        // With PokerItem picked up and selected, touch 0 presses Area at (-0.3, -0.3) and holds
        // 2.1 s, then moves 2 units left to (-2.3, -0.3) and holds 2.2 s before release and a tap
        // on the Handle.
        Location.Tap("PokerItem", 0.6f);
        Location.Select("PokerItem");
        EngineHost.Press(Location.Find("Area"), 0, new Vector2(-0.3f, -0.3f));
        Location.Run(2.1f);
        EngineHost.MoveTo(new Vector2(-2.3f, -0.3f));
        Location.Run(2.2f);
        EngineHost.Release();
        Location.Tap("Handle");
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level030()
    {
        Location level = new Location(30);
        // Seed 30 fixes the random outcomes of the fishing.
        Random.InitState(30);
        Level030Udochka rod = level.Add<Level030Udochka>("Udochka", -0.89f, 0, 0, false);
        rod.catchs = new[] { level.Add("Junk", 0, -1), level.Add<Entity>("Fish", 0, -1).gameObject };
        // The rod's two catches, Junk and Fish, start inactive.
        rod.catchs[0].SetActive(false);
        rod.catchs[1].SetActive(false);
        Level030Water water = level.Add<Level030Water>("Water", 0, -1);
        water.UdochkaEntityResult = level.Add<Entity>("Rod", -2, 2);
        water.objects = new[] { rod.GetComponent<SpriteRenderer>() };
        Entity key = level.Add<Entity>("Key", 2, -1, 1, false);
        Level030Cat cat = level.Add<Level030Cat>("Cat", 2, -1);
        cat.fishEntity = rod.catchs[1].GetComponent<Entity>();
        cat.key = key.GetComponent<Collider2D>();
        cat.cat = cat.GetComponent<SpriteRenderer>();
        cat.catWithFish = level.Sprite("CatWithFish", 2, -1, 0, false);
        Level030Door door = level.Add<Level030Door>("Door", 0, 2);
        door.controller = level.controller;
        door.keyEntity = key;
        level.Start();
        Location.Tap("Rod", 0.6f);
        Location.Use("Rod", "Water", 0.6f);
        // The rod is looked up again by name before its isCaught flag is polled.
        rod = Location.Find<Level030Udochka>("Udochka");
        // Two casts: each taps the rod, runs at most 100 steps of 0.1 s, that is 10 s, until
        // isCaught, then taps it twice more with 0.6 s and 0.1 s.
        for (int i = 0; i < 2; i++)
        {
            Location.Tap("Udochka");
            for (int t = 0; t < 100 && !rod.isCaught; t++)
            {
                Location.Run(0.1f);
            }
            Location.Tap("Udochka", 0.6f);
            Location.Tap("Udochka", 0.1f);
        }
        Location.Run(0.5f);
        // The Fish goes on the Cat, then the Key is picked up and used on the Door.
        Location.Use("Fish", "Cat", 0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level031()
    {
        Location level = new Location(31);
        Level031Keyboard keypad = level.Keypad<Level031Keyboard>("4172");
        // The keypad's btnController is its own Collider2D; after 4172 is typed, 1.1 s runs before
        // the check.
        keypad.btnController = keypad.GetComponent<Collider2D>();
        keypad.door = level.Add("Door", 0, 2).transform;
        level.Start();
        Location.Type("Keypad", "4172");
        Location.Run(1.1f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level032()
    {
        Location level = new Location(32);
        Level032Light light = level.Add<Level032Light>("Lamp", 2, 2);
        // The Battery carries Level032TillPhone and gets an Entity added, and the Glow sprite is
        // the keypad's hidden item.
        light.batteryEntity = level.Add<Level032TillPhone>("Battery", 0, 1, 1, false).gameObject.AddComponent<Entity>();
        light.light = level.Sprite("Glow", 2, 2, 0, false);
        Level032Keyboard keypad = level.Keypad<Level032Keyboard>("905");
        keypad.btnController = keypad.GetComponent<Collider2D>();
        keypad.hiddeItems = new[] { light.light };
        level.Start();
        // The device leans right, x 0.5, for 0.2 s, then lies flat for 1.3 s before the Battery is
        // picked up, used on the Lamp, and 905 typed.
        EngineHost.SetAcceleration(new Vector3(0.5f, 0, -0.9f));
        Location.Run(0.2f);
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
        Location.Run(1.3f);
        Location.Tap("Battery", 0.6f);
        Location.Use("Battery", "Lamp", 1.5f);
        Location.Type("Keypad", "905");
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level033()
    {
        Location level = new Location(33);
        Level033PointController points = level.Add<Level033PointController>("Door", 0, 2);
        points.door = points.transform;
        points.controller = level.controller;
        // Six points: the left button's at indices 0 to 2 and the right's at 3 to 5, from b × 3 +
        // i; the buttons sit at x = b × 2 − 1, that is -1 and 1.
        points.points = new SpriteRenderer[6];
        string[] names = { "LeftBtn", "RightBtn" };
        for (int b = 0; b < 2; b++)
        {
            Level033Button button = level.Add<Level033Button>(names[b], b * 2 - 1, -2);
            button.movingLine = level.Add(names[b] + "Line", b * 2 - 1, -1, 1, false).transform;
            button.pointController = points;
            if (b == 0) points.leftBtn = button.GetComponent<Collider2D>();
            else points.rightBtn = button.GetComponent<Collider2D>();
            button.points = new SpriteRenderer[3];
            for (int i = 0; i < 3; i++)
            {
                button.points[i] = points.points[b * 3 + i] = level.Sprite(names[b] + i, b * 2 - 1, i, 0, false);
            }
        }
        level.Start();
        // For each button, each pair of taps is separated by frames × 0.02 s, that is 0.08, 0.32
        // and 0.30 s; 1.4 s then runs before the check.
        foreach (string name in names)
        {
            foreach (int frames in new[] { 4, 16, 15 })
            {
                Location.Tap(name, frames * 0.02f);
                Location.Tap(name);
            }
        }
        Location.Run(1.4f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level034()
    {
        Location level = new Location(34);
        Level034Hen hen = level.Add<Level034Hen>("Hen", 0, -1.5f);
        // The Hen's collider starts disabled, the Dung sprite is both the hen's and the key's
        // shit, and the Key's added Entity starts disabled.
        hen.GetComponent<Collider2D>().enabled = false;
        hen.hen = hen.transform;
        hen.bottomPoint = level.Add("BottomPoint", 0, -2, 1, false).transform;
        hen.topPoint = level.Add("TopPoint", 2, -1.2f, 1, false).transform;
        hen.bottomWheat = level.Sprite("BottomWheat", 0, -2, 1, false);
        hen.topWheat = level.Sprite("TopWheat", 2, -1.2f, 1, false);
        hen.shit = level.Sprite("Dung", 0, -1.4f, 0, false);
        Level034Key bait = level.Add<Level034Key>("Bait", 0.5f, -1);
        bait.hen = hen.transform;
        bait.henWrapper = hen.GetComponent<Collider2D>();
        Level034KeyEntity key = level.Add<Level034KeyEntity>("Key", 0, -1.4f, 0);
        key.gameObject.AddComponent<Entity>().enabled = false;
        key.bucket = level.Add<Entity>("Bucket", -2, 2);
        key.rub = level.Add<Entity>("Rag", 2, 2);
        key.shit = hen.shit;
        hen.key = key.GetComponent<SpriteRenderer>();
        Level034Door door = level.Add<Level034Door>("Door", 0, 2);
        door.controller = level.controller;
        door.keyEntity = key.GetComponent<Entity>();
        level.Start();
        // Bucket and Rag are picked up and the Bait tapped with 1 s; the Hen is dragged to (0,
        // -2), BottomPoint's position, and later to (2, -1.2), TopPoint's, with 1.6 s and 3 s
        // runs.
        Location.Tap("Bucket");
        Location.Tap("Rag", 0.6f);
        Location.Tap("Bait", 1);
        EngineHost.Drag(Location.Find("Hen"), new Vector2(0, -2));
        Location.Run(1.6f);
        EngineHost.Drag(Location.Find("Hen"), new Vector2(2, -1.2f));
        Location.Run(3);
        // Bucket and then Rag go on the Key, which is then used on the Door with no tap of its
        // own.
        Location.Use("Bucket", "Key", 0.4f);
        Location.Use("Rag", "Key", 1.1f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level035()
    {
        Location level = new Location(35);
        SpriteRenderer wheel = level.Add<Level035Wheel>("Wheel", 0, 1).GetComponent<SpriteRenderer>();
        Level035Keyboard keypad = level.Keypad<Level035Keyboard>("2857");
        keypad.btnController = keypad.GetComponent<Collider2D>();
        keypad.hiddeItems = new[] { wheel };
        level.Start();
        // The tilt (-0.7, -0.7) runs 0.1 s before the Wheel is pressed.
        EngineHost.SetAcceleration(new Vector3(-0.7f, -0.7f, 0));
        Location.Run(0.1f);
        Transform turning = Location.Find("Wheel").transform;
        EngineHost.Press(turning);
        // While the Wheel is pressed the tilt changes to (0.7, -0.7); it must read 315 degrees,
        // and 45 after release, each compared to one decimal place.
        EngineHost.SetAcceleration(new Vector3(0.7f, -0.7f, 0));
        Location.Run(0.1f);
        Assert.Equal(315, turning.eulerAngles.z, 1);
        EngineHost.Release();
        Location.Run(0.1f);
        Assert.Equal(45, turning.eulerAngles.z, 1);
        Location.Type("Keypad", "2857");
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level036()
    {
        Location level = new Location(36);
        // The Field starts at y 7.3 and is the parent of the points and lines.
        Transform field = level.Add("Field", 0, 7.3f, 1, false).transform;
        Level036Door door = level.Add<Level036Door>("Screen", 0, -1);
        door.field = field;
        Level036HideBtn hide = level.Add<Level036HideBtn>("HideBtn", 2, -1, 1, false);
        hide.field = field;
        hide.door = level.Add("Door", 0, 3).transform;
        hide.doorBtn = door.GetComponent<Collider2D>();
        hide.controller = level.controller;
        door.hideBtn = hide.GetComponent<Collider2D>();
        Level036PointController points = level.Add<Level036PointController>("Points");
        points.hideBtn = hide;
        points.points = new Level036Point[3];
        for (int i = 0; i < 3; i++)
        {
            // Points at local (i − 1, −|i − 1|): (-1, -1), (0, 0) and (1, -1).
            points.points[i] = level.Add<Level036Point>("Point" + i, i - 1, -Mathf.Abs(i - 1), 1, true, field);
            points.points[i].pointController = points;
        }
        Level036Point a = points.points[0], b = points.points[1], c = points.points[2];
        points.lines = new[] { level.Add<Level036Line>("LineAB", -0.5f, -0.5f, 1, false, field), level.Add<Level036Line>("LineBC", 0.5f, -0.5f, 1, false, field) };
        for (int i = 0; i < 2; i++)
        {
            points.lines[i].hasPoints = new[] { points.points[i], points.points[i + 1] };
            points.lines[i].boldLine = level.Sprite("Bold" + i, 0, 0, 0, false, points.lines[i].transform);
        }
        // Line BC is red, and B's and C's connection lists hold duplicate entries.
        points.lines[1].isRed = true;
        a.connectionPoints = new[] { b };
        b.connectionPoints = new[] { a, c, c };
        c.connectionPoints = new[] { b, b };
        a.connectionLines = new[] { points.lines[0] };
        b.connectionLines = points.lines;
        c.connectionLines = new[] { points.lines[1] };
        level.Start();
        // After Screen is tapped and 1.1 s run, the touch starts on Point0 and moves through (0,
        // 1.2), (1, 0.2) and back to (0, 1.2); the step from (0, 1.2) to (1, 0.2) equals the
        // offset (1, -1) from Point1 to Point2.
        Location.Tap("Screen", 1.1f);
        EngineHost.Press(Location.Find("Point0"));
        EngineHost.MoveTo(new Vector2(0, 1.2f));
        EngineHost.MoveTo(new Vector2(1, 0.2f));
        EngineHost.MoveTo(new Vector2(0, 1.2f));
        EngineHost.Release();
        // 3.2 s then run before the check.
        Location.Run(3.2f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level037()
    {
        Location level = new Location(37);
        // The Field at y 6 holds both parts, and the Button reports to the parts controller.
        Level037PartsController parts = level.Add<Level037PartsController>("Field", 0, 6, 1, false);
        parts.controller = level.controller;
        parts.door = level.Add("Door", 0, 3).transform;
        level.Add<Level037Button>("Button", 0, -2).partsController = parts;
        parts.parts = new[] { Part(level, parts, "MainPart", -0.04f, 0, true), Part(level, parts, "Blocker", 0.77f, 0.27f, false) };
        level.Start();
        // After the Button tap and 1.1 s, the Blocker is swiped up first.
        Location.Tap("Button", 1.1f);
        Swipe("Blocker", Vector2.up);
        // A short swipe from the right end toward the centre goes left
        Swipe("MainPart", new Vector2(-0.5f, 0), new Vector2(0.25f, 0));
        // -0.58 lies 0.54 left of the start x -0.04, and the 0.5 checked later lies 0.54 right of
        // it.
        Assert.Equal(-0.58f, Location.Find("MainPart").transform.position.x, 3);
        // A second swipe while the first still moves starts from the grid
        Swipe("MainPart", Vector2.right, Vector2.zero, 0.1f);
        Swipe("MainPart", Vector2.right);
        Assert.Equal(0.5f, Location.Find("MainPart").transform.position.x, 3);
        // Two more right swipes and 2.1 s finish the level.
        Swipe("MainPart", Vector2.right);
        Swipe("MainPart", Vector2.right);
        Location.Run(2.1f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level038()
    {
        Location level = new Location(38);
        // The Bonfire holds the Iron and Metal sprites and the IronBucket, Forceps and MetalBucket
        // items; MetalBucket starts inactive and combines with Form into FormWithMetal, also
        // inactive.
        Level038Bonfire fire = level.Add<Level038Bonfire>("Bonfire", -1, 0, 0);
        fire.ironInBucket = level.Sprite("Iron", -1, 0, 0, false);
        fire.metalInBucket = level.Sprite("Metal", -1, 0, 0, false);
        fire.bucketWithIronEntity = level.Add<Entity>("IronBucket", -2, 2);
        fire.forcepsEntity = level.Add<Entity>("Forceps", 2, 2);
        Entity form = level.Add<Entity>("Form", 0, 2);
        Entity metal = fire.bucketWithMetalEntity = level.Add<Entity>("MetalBucket", 0, 0);
        metal.gameObject.SetActive(false);
        metal.combineWith = form;
        metal.combineResult = level.Add<Entity>("FormWithMetal", 0, 0);
        metal.combineResult.gameObject.SetActive(false);
        Level038Water water = level.Add<Level038Water>("Water", 1, -1);
        water.formWithMetal = metal.combineResult;
        water.keyEntity = level.Add<Entity>("Key", 1, -1, 0, false);
        water.steam = level.Add<ParticleSystem>("Steam", 1, -1, 1, false);
        Level038Door door = level.Add<Level038Door>("Door", 0, 3);
        door.keyEntity = water.keyEntity;
        door.controller = level.controller;
        level.Start();
        // IronBucket, Forceps and Form are picked up; IronBucket goes on the Bonfire for 4.2 s,
        // then the Forceps.
        Location.Tap("IronBucket");
        Location.Tap("Forceps");
        Location.Tap("Form", 0.6f);
        Location.Use("IronBucket", "Bonfire", 4.2f);
        Location.Use("Forceps", "Bonfire", 0.6f);
        // Selecting MetalBucket and then Form combines them, as set by combineWith, into
        // FormWithMetal, which is used on the Water; the Key is then used on the Door without a
        // tap.
        Location.Select("MetalBucket");
        Location.Select("Form");
        Location.Use("FormWithMetal", "Water", 0.9f);
        Location.Use("Key", "Door", 1);
        Assert.True(level.Completed);
    }

    /// <summary>
    /// Adds a part under the parts Field with two border points as children: for a horizontal part
    /// A at (-0.27, 0) and B at (0.27, 0), for a vertical one A at (0, 0.27) and B at (0, -0.27).
    /// </summary>
    private static Level037Part Part(Location level, Level037PartsController parts, string name, float x, float y, bool horizontal)
    {
        Level037Part part = level.Add<Level037Part>(name, x, y, 1, true, parts.transform);
        part.isHorizontal = horizontal;
        part.partsController = parts;
        Vector2 end = horizontal ? new Vector2(0.27f, 0) : new Vector2(0, 0.27f);
        part.borderPoints = new[] { level.Add(name + "A", horizontal ? -end.x : 0, end.y, 1, false, part.transform).transform, level.Add(name + "B", end.x, -end.y, 1, false, part.transform).transform };
        return part;
    }

    /// <summary>
    /// Presses touch 0 at the part's position plus from, moves by half of direction, releases, then
    /// runs wait seconds (0.4 by default); for example, from (0.25, 0) with direction (-0.5, 0)
    /// starts 0.25 right of the part and ends on its position.
    /// </summary>
    private static void Swipe(string part, Vector2 direction, Vector2 from = default(Vector2), float wait = 0.4f)
    {
        GameObject go = Location.Find(part);
        Vector2 start = (Vector2)go.transform.position + from;
        EngineHost.Press(go, 0, start);
        EngineHost.MoveTo(start + direction * 0.5f);
        EngineHost.Release();
        Location.Run(wait);
    }
}

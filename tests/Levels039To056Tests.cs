/*
 * Drives levels 39 through 56 end to end. Each test builds a scene by hand through a Location,
 * wires the level's components to each other and to the shared controller, calls Start, then
 * replays a solution and asserts that the level reports Completed. All wiring is assigned before
 * Start, and every input is sent after it. Input goes through Location (taps, item use, keypad
 * typing, shakes and timed runs) and EngineHost (drags, presses, releases and accelerometer
 * values). The Tilt helper pairs an acceleration with a run. Some tests also capture
 * Location.Output and check the logged sound names to prove that an action fired exactly once or
 * without an error.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Levels039To056Tests
{
    [Fact]
    public void Level039()
    {
        Location l = new Location(39);
        // The table's Animator is added disabled, and the loop below ends each clip by calling
        // CompleteAnimation on the table that Find returns.
        Level039Table table = l.Add<Level039Table>("Table", 0, 0, 1, false);
        table.gameObject.AddComponent<Animator>().enabled = false;
        // The key and the cups are children of the table transform, so their positions are local
        // to it. The key and the table hold references to each other, and both links are set
        // before Start.
        Level039Key key = l.Add<Level039Key>("Key", -0.15f, 0.18f, 1, true, table.transform);
        key.gameObject.AddComponent<Entity>().enabled = false;
        key.key = key.GetComponent<Entity>();
        key.tableController = table;
        table.keyController = key;
        key.thimbles = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // Cup x positions step by 0.9 from -1.05, giving -1.05, -0.15 and 0.75. Cup1 therefore
            // shares the key's local x of -0.15.
            Level039Cup cup = l.Add<Level039Cup>("Cup" + i, -1.05f + 0.9f * i, 1, 1, true, table.transform);
            cup.keyController = key;
            key.thimbles[i] = cup.transform;
        }
        Level039Door door = l.Add<Level039Door>("Door", 2, 0);
        door.controller = l.controller;
        // The door is given the Entity that the key controller also holds as key, so both refer to
        // one item.
        door.keyEntity = key.key;
        l.Start();
        // Each of the three rounds taps the key, ends the table clip, then taps the next cup,
        // visiting the cups in order 0, 1, 2.
        for (int i = 0; i < 3; i++)
        {
            Location.Tap("Key", 1.1f);
            Location.Find<Level039Table>("Table").CompleteAnimation(); // the clip ends
            Location.Tap("Cup" + i, 0.7f);
        }
        Location.Tap("Key", 1.1f); // the key in its cell selects it and stays shown
        Assert.True(Location.Find<SpriteRenderer>("Key").enabled);
        Location.Tap("Door", 2);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level040()
    {
        Location l = new Location(40);
        Level040Ball ball = l.Add<Level040Ball>("Ball", 0, -1);
        ball.controller = l.controller;
        // The power bar is a child of a hidden wrapper. Its y scale is set to 0 before Start.
        ball.powerWrapper = l.Add("Wrapper", 0, 0, 1, false).transform;
        ball.powerController = l.Add<Level040Power>("Power", 0, 0, 1, false, ball.powerWrapper);
        ball.powerController.transform.localScale = new Vector3(1, 0, 1);
        ball.targets = new Level040Target[2];
        for (int i = 0; i < 2; i++)
        {
            // The targets sit at x = 2*i-1, which is -1 and 1, at y 1.2. Each is then moved 1.3
            // back along z and gets an AudioSource.
            ball.targets[i] = l.Add<Level040Target>("Target" + i, 2 * i - 1, 1.2f);
            ball.targets[i].gameObject.AddComponent<AudioSource>();
            ball.targets[i].transform.localPosition += new Vector3(0, 0, -1.3f);
        }
        l.Start();
        for (int i = 0; i < 2; i++)
        {
            // Each round drags the ball to x -1 or 1 at y -1, the same x as that round's target.
            // It then runs half a second and taps the ball.
            EngineHost.Drag(Location.Find("Ball"), new Vector2(2 * i - 1, -1));
            Location.Run(0.5f);
            Location.Tap("Ball", 3);
        }
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level041()
    {
        Location l = new Location(41);
        Level041RoundsController rounds = l.Add<Level041RoundsController>("Rounds", 0, 0, 1, false);
        rounds.controller = l.controller;
        rounds.door = l.Add("Door", 0, 0, 1, false).transform;
        rounds.redLine = l.Sprite("RedLine", 0, 1, 1, false);
        rounds.rounds = new Level041Round[3];
        for (int i = 0; i < 3; i++)
        {
            // The rounds sit at x -1, 0 and 1 with a 0.1 scale, and each points back to the shared
            // rounds controller.
            rounds.rounds[i] = l.Add<Level041Round>("Round" + i, i - 1, -1, 0.1f);
            rounds.rounds[i].roundsController = rounds;
        }
        l.Start();
        // The first round is tapped on its own before the captured pair.
        Location.Tap("Round0", 0.6f);
        // The last two within half a second: the door opens once
        string open = Location.Output(() => { Location.Tap("Round1", 0.1f); Location.Tap("Round2", 2.1f); });
        // Assert.Single requires exactly one OpeningShutters line in the output captured from the
        // two taps.
        Assert.Single(Regex.Matches(open, "Sound: OpeningShutters"));
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level042()
    {
        Location l = new Location(42);
        Level042ShakePhone shake = l.Add<Level042ShakePhone>("Button", 2, 0, 1, false);
        // The cover is placed at the same position as the Button object.
        shake.rightCover = l.Sprite("Cover", 2, 0, 0, false);
        // The button component is added to the same object as the shake handler, so tapping
        // "Button" reaches the object that carries both.
        Level042Button button = shake.gameObject.AddComponent<Level042Button>();
        button.fan = l.Add("Fan", 0, -2, 1, false).AddComponent<Animator>();
        button.fan.enabled = false;
        Level042Ball ball = l.Add<Level042Ball>("Ball", 0.1f, 0, 1, false);
        ball.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0.5f; // no floor holds it
        ball.shadow = l.Add("Shadow", 0, -2, 1, false).transform;
        ball.fanPowerButton = button;
        ball.brokenBall = l.Sprite("Broken", 0, -1.5f, 0, false);
        ball.key = l.Sprite("Key", -1, -1.5f, 0, false);
        Entity key = ball.key.gameObject.AddComponent<Entity>();
        Level042Door door = l.Add<Level042Door>("Door", -2, 0, 1, false);
        door.keyEntity = key;
        door.controller = l.controller;
        // The ball holds the door's Collider2D, not the Level042Door component.
        ball.door = door.GetComponent<Collider2D>();
        l.Start();
        // Solution order: shake, wait 0.6 s, tap the button twice, pick up the key, then use it on
        // the door.
        Location.Shake();
        Location.Run(0.6f);
        Location.Tap("Button", 3);
        Location.Tap("Button", 2.5f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level043()
    {
        Location l = new Location(43);
        // The keypad's code is "4821". Its door is a hidden object two units above the origin.
        Level043Keyboard pad = l.Keypad<Level043Keyboard>("4821", 0, -2);
        pad.door = l.Add("Door", 0, 2, 1, false).transform;
        Level043Field field = l.Add<Level043Field>("Fragments", 2, 0);
        // The field and the keypad each hold the other's Collider2D.
        field.keyboard = pad.GetComponent<Collider2D>();
        // The field transform sits at x 5.1. The hide button, pieces and slots are its children,
        // so their coordinates are local to it.
        field.field = l.Add("Field", 5.1f, 0, 1, false).transform;
        pad.fragments = field.GetComponent<Collider2D>();
        l.Add<Level043HideFieldButton>("Hide", 1, 1, 1, true, field.field).fieldController = field;
        for (int i = 0; i < 2; i++)
        {
            // Piece i is at local (i-1, -1), and its matching slot is directly above at (i-1, 1).
            Level043Item item = l.Add<Level043Item>("Piece" + i, i - 1, -1, 1, true, field.field);
            item.puzzlePart = l.Add("Slot" + i, i - 1, 1, 0, false, field.field).transform;
            item.fieldController = field;
        }
        l.Start();
        // Fragments is tapped before the pieces are dragged, and Hide is tapped before the code is
        // typed.
        Location.Tap("Fragments", 1.1f);
        EngineHost.Drag(Location.Find("Piece0"), new Vector2(-1, 0), new Vector2(-1, 1));
        EngineHost.Drag(Location.Find("Piece1"), new Vector2(0, 0), new Vector2(0, 1));
        Location.Tap("Hide", 1.1f);
        Location.Type("Keypad", "4821");
        Location.Run(1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level044()
    {
        Location l = new Location(44);
        Level044Screen screen = l.Add<Level044Screen>("Screen", 0, 2, 1, false);
        screen.controller = l.controller;
        // The two pans sit at x -1.5 and 1.5, and only the first is marked isLeft. Both pans and
        // the screen reference each other.
        Level044Libra[] pans = { l.Add<Level044Libra>("Left", -1.5f, 0, 1, false), l.Add<Level044Libra>("Right", 1.5f, 0, 1, false) };
        pans[0].isLeft = true;
        pans[0].screen = pans[1].screen = screen;
        screen.leftLibra = pans[0];
        screen.rightLibra = pans[1];
        // Item i gets weight 1, 2 or 4, so Weight2 is the heaviest.
        int[] weights = { 1, 2, 4 };
        screen.items = new Level044Item[3];
        for (int i = 0; i < 3; i++)
        {
            screen.items[i] = l.Add<Level044Item>("Weight" + i, i - 1, -2);
            screen.items[i].weight = weights[i];
            screen.items[i].scalePans = pans;
        }
        l.Start();
        // Put takes the index in the object name, not the weight. Put(2, …) moves the weight-4
        // item, and x -1.5 or 1.5 picks the left or right pan.
        void Put(int weight, float x) { EngineHost.Drag(Location.Find("Weight" + weight), new Vector2(x, 0.1f)); }
        Put(0, -1.5f);
        Put(1, 1.5f);
        Put(2, 1.5f);
        Put(2, -1.5f); // on both pans for one refresh, which reads 0; the pans then read -4
        Assert.False(l.Completed);
        // After these two moves the left pan holds weights 1 and 2 (3 in total) and the right pan
        // holds 4.
        Put(2, 1.5f);
        Put(1, -1.5f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level045()
    {
        Location l = new Location(45);
        l.Keypad<Level045Keyboard>("3107", 0, -2);
        // The Mirror object carries the Entity that the Spot component receives as mirrorEntity.
        // The fragment controller holds Spot's collider.
        Level045FragmentController fragments = l.Add<Level045FragmentController>("Mirror", 0, 1, 0, false);
        fragments.gameObject.AddComponent<Entity>();
        Level045Mirror mirror = l.Add<Level045Mirror>("Spot", 0, 1, 1, false);
        mirror.mirrorEntity = fragments.GetComponent<Entity>();
        mirror.mirrorPart = new[] { l.Sprite("Part", 0, 1, 0, false) };
        fragments.mirror = mirror.GetComponent<Collider2D>();
        fragments.fragments = new Level045Fragment[3];
        for (int i = 0; i < 3; i++)
        {
            // Fragment i sits at (i-1, -1), and its slot sprite is at (i-1, 1).
            fragments.fragments[i] = l.Add<Level045Fragment>("Fragment" + i, i - 1, -1);
            fragments.fragments[i].fragment = l.Sprite("Slot" + i, i - 1, 1, 0, false);
            fragments.fragments[i].fragmentController = fragments;
        }
        l.Start();
        for (int i = 0; i < 3; i++)
        {
            Location.Tap("Fragment" + i, 0.6f);
        }
        // The mirror is used on Spot only after all three fragments have been tapped.
        Location.Use("Mirror", "Spot", 0.6f);
        Location.Type("Keypad", "3107");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level046()
    {
        Location l = new Location(46);
        // The keypad with code "9052" gets its door in the same expression. A further 1.1 s runs
        // after typing before the check.
        l.Keypad<Level046Keyboard>("9052", 0, -2).door = l.Add("Door", 0, 2, 1, false).transform;
        l.Start();
        Location.Type("Keypad", "9052");
        Location.Run(1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level047()
    {
        Location l = new Location(47);
        Level047TillPhone till = l.Add<Level047TillPhone>("Holder", 0, 3, 1, false);
        till.doors = new Level047DownDoor[2];
        for (int i = 0; i < 2; i++)
        {
            // The doors sit at x -0.5 and 0.5. Only Door0 is the left door.
            till.doors[i] = l.Add<Level047DownDoor>("Door" + i, i - 0.5f, -2);
            till.doors[i].isLeftDoor = i == 0;
            // border is 4*i-2, which gives -2 and 2. centerBorder is i-0.5, which gives -0.5 and
            // 0.5.
            till.doors[i].border = 4 * i - 2;
            till.doors[i].centerBorder = i - 0.5f;
        }
        // The button is a child of the holder, so it sits at the holder's position of (0, 3).
        Level047Button button = l.Add<Level047Button>("Button", 0, 0, 1, true, till.transform);
        button.door = l.Add("Door", 0, 2, 1, false).transform;
        button.controller = l.controller;
        l.Start();
        // Each door is dragged half a unit outward, Door0 from -1 to -1.5 and Door1 from 1 to 1.5.
        EngineHost.Drag(Location.Find("Door0"), new Vector2(-1, -2), new Vector2(-1.5f, -2));
        EngineHost.Drag(Location.Find("Door1"), new Vector2(1, -2), new Vector2(1.5f, -2));
        // Acceleration first points along +y for 1.1 s, then along -z for 1 s, before the button
        // is tapped.
        EngineHost.SetAcceleration(new Vector3(0, 1, 0));
        Location.Run(1.1f);
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
        Location.Run(1);
        Location.Tap("Button", 1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level048()
    {
        Location l = new Location(48);
        Level048Player player = l.Add<Level048Player>("Player", 0, 0, 1, false);
        Level048Enemy enemy = l.Add<Level048Enemy>("Enemy", 0, 1, 1, false);
        player.enemy = enemy;
        // Both sides start at health 1. The player's damage is 0.35 and the enemy's is 0.3.
        player.Health = enemy.Health = 1;
        player.damage = 0.35f;
        enemy.damage = 0.3f;
        player.healthWrapper = l.Add("Health", 0, 3, 1, false).transform;
        player.healthLine = l.Sprite("HealthLine", 0, 0, 1, false);
        player.damageSprite = l.Sprite("Damage", 0, 0, 0, false);
        // The buttons sit at x -1.5, -0.5, 0.5 and 1.5. Their ids 0 to 3 map to attack, left,
        // center and right.
        SpriteRenderer[] buttons = new SpriteRenderer[4];
        for (int i = 0; i < 4; i++)
        {
            Level048Button button = l.Add<Level048Button>("Button" + i, i - 1.5f, -2);
            button.idBtn = i;
            button.player = player;
            buttons[i] = button.GetComponent<SpriteRenderer>();
        }
        player.attackBtn = buttons[0];
        player.leftBtn = buttons[1];
        player.centerBtn = buttons[2];
        player.rightBtn = buttons[3];
        enemy.player = player;
        enemy.controller = l.controller;
        enemy.enemyWrapper = enemy.transform;
        enemy.damageSprite = l.Add("EnemyDamage", 0, 1, 0, false);
        enemy.healthLine = l.Sprite("EnemyHealth", 0, 0, 1, false);
        enemy.stand = l.Sprite("Stand", 0, 0, 1, false);
        enemy.leftPreAttack = l.Sprite("LeftPre", 0, 0, 0, false);
        enemy.leftAttack = l.Sprite("Left", 0, 0, 0, false);
        enemy.leftScar = l.Sprite("LeftScar", 0, 0, 0, false);
        enemy.rightPreAttack = l.Sprite("RightPre", 0, 0, 0, false);
        enemy.rightAttack = l.Sprite("Right", 0, 0, 0, false);
        enemy.rightScar = l.Sprite("RightScar", 0, 0, 0, false);
        enemy.topPreAttack = l.Sprite("TopPre", 0, 0, 0, false);
        enemy.topAttack = l.Sprite("Top", 0, 0, 0, false);
        enemy.topScar1 = l.Sprite("TopScar1", 0, 0, 0, false);
        enemy.topScar2 = l.Sprite("TopScar2", 0, 0, 0, false);
        enemy.zombieParts = new[] { enemy.stand };
        l.Start();
        // Seeding Unity's Random after Start makes the enemy's attack sequence repeatable from run
        // to run.
        Random.InitState(48);
        // The loop reads attackId from the enemy that Find returns after Start, not from the local
        // built during setup.
        enemy = Location.Find<Level048Enemy>("Enemy");
        // There are at most 30 rounds, and the loop stops as soon as the level completes.
        for (int i = 0; i < 30 && !l.Completed; i++)
        {
            Location.Tap("Button0");
            // Each round taps attack, then indexes "212312" with attackId to pick a dodge button.
            // For example, attackId 0 gives "Button2" and attackId 1 gives "Button1".
            Location.Tap("Button" + "212312"[enemy.attackId], 0.48f);
        }
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level049()
    {
        Location l = new Location(49);
        Level049Controller board = l.Add<Level049Controller>("Board", 0, 0, 1, false);
        board.controller = l.controller;
        // The board is 2 by 2.
        board.maxRows = board.maxColumn = 2;
        board.cellsWrapper = l.Add("Cells", 0, 0, 1, false).transform;
        board.itemWrapper = l.Add("Items", 0, 0, 1, false).transform;
        for (int i = 0; i < 4; i++)
        {
            // Cells A, B, C and D are placed at (i%2, -(i/2)), which is (0,0), (1,0), (0,-1) and
            // (1,-1). Items B, A, D and C take the same spots, so each row has its pair swapped.
            l.Add<Level049Cell>("ABCD"[i].ToString(), i % 2, -(i / 2), 1, false, board.cellsWrapper);
            l.Add<Level049Item>("BADC"[i].ToString(), i % 2, -(i / 2), 1, true, board.itemWrapper).cellsController = board;
        }
        l.Start();
        Transform items = Location.Find("Items").transform;
        // A drag with no swap is a step, so the solving drag is the third and must not reset
        EngineHost.Drag(items.GetChild(0), new Vector2(0.1f, 0));
        EngineHost.Drag(items.GetChild(0), new Vector2(0.5f, 0), new Vector2(1, 0));
        // Child 2 is item D at (0,-1). The output captured during this drag must not contain an
        // Error sound.
        string solve = Location.Output(() => EngineHost.Drag(items.GetChild(2), new Vector2(0.5f, -1), new Vector2(1, -1)));
        Assert.DoesNotContain("Sound: Error", solve);
        Location.Run(1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level050()
    {
        Location l = new Location(50);
        // The level is a chain: the knife opens the box, the battery goes into the flap, and the
        // ring and then the handle go onto the door.
        Level050Box box = l.Add<Level050Box>("Box", -1, 0, 0);
        box.knifeEntity = l.Add<Entity>("Knife", -2, -2);
        box.batteryInBox = l.Sprite("Battery", -1, 0, 0, false);
        Level050Flap flap = l.Add<Level050Flap>("Flap", 1, 0);
        flap.batteryEntity = box.batteryInBox.gameObject.AddComponent<Entity>();
        flap.batteryOn = l.Sprite("BatteryOn", 0, 0, 0, false);
        flap.closeDoor = l.Sprite("Closed", 0, 0, 1, false);
        flap.openDoor = l.Sprite("Open", 0, 0, 0, false);
        // The ring is the flap's collider, and the Entity later added to it is what the door
        // expects as ringEntity.
        flap.onTheRingMetal = l.Add("Ring", 1, 0, 1, false).GetComponent<Collider2D>();
        Level050Door door = l.Add<Level050Door>("Door", 0, 2);
        door.ringEntity = flap.onTheRingMetal.gameObject.AddComponent<Entity>();
        door.handleEntity = l.Add<Entity>("Handle", 2, -2);
        door.handle = l.Sprite("DoorHandle", 0, 0, 0, false);
        Level050Ring dial = l.Add<Level050Ring>("Dial", 0, 2, 0, false);
        // The dial checks against validValue "2134". It hides the door handle sprite and is the
        // door's ring renderer.
        dial.validValue = "2134";
        dial.controller = l.controller;
        dial.hideElements = new[] { door.handle };
        door.ring = dial.GetComponent<SpriteRenderer>();
        l.Start();
        Location.Tap("Knife", 0.6f);
        Location.Use("Knife", "Box");
        Location.Tap("Battery", 0.6f);
        Location.Use("Battery", "Flap");
        Location.Tap("Ring", 0.6f);
        Location.Use("Ring", "Door", 1);
        Location.Tap("Handle", 0.6f);
        Location.Use("Handle", "Door", 1);
        // Each of the four turns presses the dial at (0,2), moves to a point left of it, above it,
        // lower-left of it or right of it, runs 0.02 s, then releases.
        foreach (Vector2 to in new[] { new Vector2(-1, 2), new Vector2(0, 3), new Vector2(-1, 1.5f), new Vector2(1, 2) })
        {
            EngineHost.Press(Location.Find("Dial"));
            EngineHost.MoveTo(to);
            Location.Run(0.02f);
            EngineHost.Release();
        }
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level051()
    {
        Location l = new Location(51);
        Level051ButtonsController buttons = l.Add<Level051ButtonsController>("Buttons", 0, 0, 1, false);
        buttons.controller = l.controller;
        buttons.door = l.Add("Door", 0, 2, 1, false).transform;
        Transform leftTrack = l.Add("LeftTrack", -1, 0, 1, false).transform;
        leftTrack.eulerAngles = new Vector3(0, 0, -90); // no walls: tilt x drives this track
        // Only the left ball is a child of the rotated track. Both balls get a Rigidbody2D with
        // zero gravity.
        buttons.leftBall = l.Add<Level051Ball>("LeftBall", 0, 0, 1, false, leftTrack).transform;
        buttons.rightBall = l.Add<Level051Ball>("RightBall", 1, 0, 1, false).transform;
        buttons.leftBall.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        buttons.rightBall.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        l.Start();
        // Each direction is held 0.8 s, then reversed for 1.6 s, then held 0.8 s again. For
        // example, (1,1) is followed by (-1,-1) and then (1,1).
        foreach (Vector2 tilt in new[] { new Vector2(1, 1), new Vector2(-1, 0), new Vector2(0, 1), new Vector2(-1, -1) })
        {
            Tilt(tilt, 0.8f);
            Tilt(tilt * -1, 1.6f);
            Tilt(tilt, 0.8f);
        }
        // A final level tilt of 1.7 s runs before the check.
        Tilt(Vector2.zero, 1.7f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level052()
    {
        Location l = new Location(52);
        // The keypad with code "7316" only gets a target sprite. Typing alone must complete the
        // level.
        l.Keypad<Level052Keyboard>("7316", 0, -2).target = l.Sprite("Target", 0, 0, 1, false);
        l.Start();
        Location.Type("Keypad", "7316");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level053()
    {
        Location l = new Location(53);
        l.Keypad<Level053Keyboard>("5280", 0, -2).door = l.Add("Door", 0, 2, 1, false).transform;
        Level053ShakePhone key = l.Add<Level053ShakePhone>("Key", 1, 1, 1, false);
        // The key's inventory sprite is a new Sprite named KeyItem.
        key.keyInventary = new Sprite { name = "KeyItem" };
        // The Ambry expects the Entity that is added to the Key object.
        l.Add<Level053Ambry>("Ambry", -1, 0).keyEntity = key.gameObject.AddComponent<Entity>();
        l.Start();
        // The key is collected only after a shake and a 0.7 s run, then used on the Ambry before
        // the code is typed.
        Location.Shake();
        Location.Run(0.7f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Ambry", 1.4f);
        Location.Type("Keypad", "5280");
        Location.Run(1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level054()
    {
        Location l = new Location(54);
        // The bag's hole field is the Hole collider, which ties the bag to where the key appears.
        Level054TillPhone bag = l.Add<Level054TillPhone>("Bag", 1, -1, 1, false);
        Level054ShakePhone head = l.Add<Level054ShakePhone>("Head", 1.5f, 1, 1, false);
        head.headSprite = new Sprite { name = "HeadItem" };
        head.bag = bag.transform;
        Level054Stick stick = l.Add<Level054Stick>("Stick", -1, 0);
        // The stick can be dragged between y -1 and 1. Its Entity is added disabled.
        stick.topBounce = 1;
        stick.bottomBounce = -1;
        stick.gameObject.AddComponent<Entity>().enabled = false;
        Entity headEntity = head.gameObject.AddComponent<Entity>();
        // Head combines with Stick's Entity, and the result is the hidden Hammer entity that the
        // hole takes as hammerEntity.
        headEntity.combineWith = stick.GetComponent<Entity>();
        headEntity.combineResult = l.Add<Entity>("Hammer", 0, 0, 0, false);
        Level054Hole hole = l.Add<Level054Hole>("Hole", 0, -1, 0, false);
        bag.hole = hole.GetComponent<Collider2D>();
        hole.hammerEntity = headEntity.combineResult;
        hole.key = l.Sprite("Key", 0, -1, 0, false);
        Level054Lock lockDoor = l.Add<Level054Lock>("Lock", 2, 1);
        lockDoor.controller = l.controller;
        lockDoor.keyEntity = hole.key.gameObject.AddComponent<Entity>();
        lockDoor.tip = l.Sprite("Tip", 0, 0, 1, false);
        l.Start();
        Location.Shake();
        Location.Run(0.8f);
        Location.Tap("Head", 0.6f);
        // The stick is dragged from y 0.1 to 0.95, inside its bounce limits, before it can be
        // tapped.
        EngineHost.Drag(Location.Find("Stick"), new Vector2(-1, 0.1f), new Vector2(-1, 0.95f));
        Location.Run(0.5f);
        Location.Tap("Stick", 0.6f);
        // Selecting Head and then tapping the Stick's inventory cell performs the combine that
        // yields Hammer.
        Location.Select("Head");
        EngineHost.Tap(Location.Find<Entity>("Stick").GetCell());
        // A brief left tilt of 0.2 s followed by 0.7 s level comes before the Hammer is used.
        Tilt(new Vector2(-0.6f, 0), 0.2f);
        Tilt(Vector2.zero, 0.7f);
        Location.Use("Hammer", "Hole", 1.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Lock", 1.2f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level055()
    {
        Location l = new Location(55);
        // The keypad with code "6604" only gets a tip sprite. Typing alone must complete the
        // level.
        l.Keypad<Level055Keyboard>("6604", 0, -2).tip = l.Sprite("Tip", 0, 0, 1, false);
        l.Start();
        Location.Type("Keypad", "6604");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level056()
    {
        Location l = new Location(56);
        Level056Box box = l.Add<Level056Box>("Box", 0, 0, 1, false);
        box.openDoor = l.Sprite("Open", 0, 0, 0, false);
        // The latch moves between y -1 and 1 and holds the box's collider.
        box.locker = l.Add<Level056Lock>("Latch", 1, 0);
        box.locker.topBounce = 1;
        box.locker.bottomBounce = -1;
        box.locker.box = box.GetComponent<Collider2D>();
        Level056Ball ball = l.Add<Level056Ball>("Ball", 0, 0, 1, false);
        ball.glovesEntity = l.Add<Entity>("Gloves", -2, -2);
        // The ball's Entity is added disabled, and the socket expects that same Entity as
        // ballInGlovesEntity.
        ball.gameObject.AddComponent<Entity>().enabled = false;
        box.ball = ball.transform;
        Level056BallInDoor socket = l.Add<Level056BallInDoor>("Socket", 2, 1);
        socket.ballInGlovesEntity = ball.GetComponent<Entity>();
        socket.ballInDoor = l.Sprite("BallInDoor", 0, 0, 0, false);
        socket.controller = l.controller;
        socket.door = l.Add("Door", 2, 2, 1, false).transform;
        l.Start();
        // The latch is dragged up inside its bounds, then the box is tapped.
        EngineHost.Drag(Location.Find("Latch"), new Vector2(1, 0.1f), new Vector2(1, 0.95f));
        Location.Run(0.5f);
        Location.Tap("Box", 0.6f);
        // A short left tilt, then 1.5 s level, come before the gloves are taken.
        Tilt(new Vector2(-0.6f, 0), 0.2f);
        Tilt(Vector2.zero, 1.5f);
        Location.Tap("Gloves", 0.6f);
        Location.Use("Gloves", "Ball", 0.7f);
        // The longest wait follows using the ball on the socket, 4.6 s, before the check.
        Location.Use("Ball", "Socket", 4.6f);
        Assert.True(l.Completed);
    }

    /// <summary>
    /// Sets x and y from tilt with z always -1, then runs the location for the given seconds. For
    /// example, Vector2.zero gives (0, 0, -1).
    /// </summary>
    private static void Tilt(Vector2 tilt, float seconds)
    {
        EngineHost.SetAcceleration(new Vector3(tilt.x, tilt.y, -1));
        Location.Run(seconds);
    }
}

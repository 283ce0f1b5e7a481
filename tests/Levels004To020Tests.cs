/*
 * Plays levels 4 to 20 to completion on scenes assembled in code. Each test adds the level's
 * objects through Location, wires the fields the level scripts read to those objects and to the
 * level controller, and starts the level. It then performs the solution with taps, item uses,
 * selections, drags, shakes and device tilts. The number after a name in Tap and Use, like the
 * argument to Run, is time run afterwards so that delays finish before the next step. Every test
 * ends by asserting that the level reports Completed.
 */
using UnityEngine;
using Xunit;

public class Levels004To020Tests
{
    [Fact]
    public void Level004()
    {
        // Level004Location.Build supplies the objects here instead of Add calls; the solution taps
        // the Lock, shakes, waits 2.5 s, picks up the Key and uses it on the Lock with 2 s to
        // finish.
        Location level = new Location(4);
        Level004Location.Build();
        level.Start();
        Location.Tap("Lock");
        Location.Shake();
        Location.Run(2.5f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Lock", 2);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level005()
    {
        // Keypad's string is the code the keypad accepts; the Paper is tapped with 2.1 s before
        // 4719 is typed.
        Location l = new Location(5);
        l.Add<Level005Paper>("Paper", 1, 1);
        l.Keypad<Level005Keyboard>("4719", -1, 0);
        l.Start();
        Location.Tap("Paper", 2.1f);
        Location.Type("Keypad", "4719");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level006()
    {
        Location l = new Location(6);
        Entity hammer = l.Add<Entity>("Hammer", -2, -1, 1, false);
        // The Hammer carries Level006TillPhone alongside its Entity.
        hammer.gameObject.AddComponent<Level006TillPhone>();
        Level006Button button = l.Add<Level006Button>("Button", 1, 0);
        button.redButton = new Sprite { name = "red" };
        button.greenButton = new Sprite { name = "green" };
        button.Hummer = hammer;
        button.controller = l.controller;
        button.door = l.Add("Door", 0, 0, 1, false);
        l.Start();
        // The device leans left, x -0.6, for 0.2 s, then lies flat at (0, 0, -1) for 1.1 s; the
        // Hammer is then picked up and used on the Button, and the Button is tapped with 1.6 s to
        // finish.
        EngineHost.SetAcceleration(new Vector3(-0.6f, 0, -0.8f));
        Location.Run(0.2f);
        EngineHost.SetAcceleration(new Vector3(0, 0, -1));
        Location.Run(1.1f);
        Location.Tap("Hammer", 0.6f);
        Location.Use("Hammer", "Button", 0.1f);
        Location.Tap("Button", 1.6f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level007()
    {
        Location l = new Location(7);
        Level007SlidersController door = l.Add<Level007SlidersController>("Door", 0, 0, 1, false);
        door.controller = l.controller;
        door.leftSlider = l.Add<Level007Slider>("Left", -1, -0.9f);
        door.rightSlider = l.Add<Level007Slider>("Right", 1, -0.9f);
        // Both sliders share the bounds -1 to 1 and report to the same door controller.
        foreach (Level007Slider s in new[] { door.leftSlider, door.rightSlider })
        {
            s.topBounce = 1;
            s.bottomBounce = -1;
            s.slidersController = door;
        }
        l.Start();
        // Touches 0 and 1 hold the two sliders at once; each loop pass moves both to y = 1.85 × i
        // − 0.85, that is -0.85 and then 1.0, inside the bounds, and both stay held for 0.6 s
        // before release.
        EngineHost.Press(Location.Find("Left"), 0);
        EngineHost.Press(Location.Find("Right"), 1);
        for (int i = 0; i < 2; i++)
        {
            EngineHost.MoveTo(new Vector2(-1, 1.85f * i - 0.85f), 0);
            EngineHost.MoveTo(new Vector2(1, 1.85f * i - 0.85f), 1);
        }
        Location.Run(0.6f);
        EngineHost.Release(0);
        EngineHost.Release(1);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level008()
    {
        Location l = new Location(8);
        Entity key = l.Add<Entity>("Key", 1, -1, 0, false);
        Level008Head head = l.Add<Level008Head>("Head", 0, 0);
        head.key = key.GetComponent<SpriteRenderer>();
        head.head = l.Sprite("HeadUp", 0, 1, 0, false);
        Level008Door door = l.Add<Level008Door>("Door", -2, 0);
        door.keyEntity = key;
        door.controller = l.controller;
        l.Start();
        // One touch presses the Head, moves to (0, 1.5) and lets go; after 0.6 s the Key is picked
        // up and used on the Door.
        EngineHost.Press(Location.Find("Head"));
        EngineHost.MoveTo(new Vector2(0, 1.5f));
        EngineHost.Release();
        Location.Run(0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level009()
    {
        Location l = new Location(9);
        Entity handle = l.Add<Entity>("HandleItem", 0, 0, 1, false);
        l.Add<Level009Ice>("Ice", 0, 0).handleEntity = handle.GetComponent<Collider2D>();
        Level009Handle door = l.Add<Level009Handle>("Handle", -2, 0, 0);
        door.handleEntity = handle;
        door.controller = l.controller;
        l.Start();
        // The Ice is held for 2.2 s and released, and 0.1 s more runs before HandleItem is picked
        // up; after it is used on the Handle, one more tap on the Handle finishes.
        EngineHost.Press(Location.Find("Ice"));
        Location.Run(2.2f);
        EngineHost.Release();
        Location.Run(0.1f);
        Location.Tap("HandleItem", 0.6f);
        Location.Use("HandleItem", "Handle", 0.6f);
        Location.Tap("Handle");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level010()
    {
        Location l = new Location(10);
        Level010MouseController hole = l.Add<Level010MouseController>("Hole", 0, 1);
        hole.mouse = l.Sprite("HoleMouse", 0, 1, 0, false);
        hole.keyEntity = l.Add<Entity>("Key", 0, 0, 0, false);
        hole.keyEntity.gameObject.AddComponent<Level010Key>().mouse = hole.mouse;
        // Each of the three mice gets an Entity and a link back to the hole controller, and the
        // HoleMouse sprite is shared by the hole and the Key's Level010Key.
        hole.mouses = new Level010Mouse[3];
        for (int i = 0; i < 3; i++)
        {
            hole.mouses[i] = l.Add<Level010Mouse>("Mouse" + i, i - 1, -1, 0, false);
            hole.mouses[i].gameObject.AddComponent<Entity>();
            hole.mouses[i].mousesController = hole;
        }
        Level010Door door = l.Add<Level010Door>("Door", 2, 0);
        door.controller = l.controller;
        door.keyEntity = hole.keyEntity;
        // Fixing the seed makes which mouse appears, and when, the same on every run.
        Random.InitState(10);
        l.Start();
        string caught = null;
        // Runs 0.1 s at a time until some mouse's Collider2D is enabled, and keeps that mouse's
        // name.
        while (caught == null)
        {
            Location.Run(0.1f);
            for (int i = 0; i < 3; i++)
            {
                if (Location.Find<Collider2D>("Mouse" + i).enabled) caught = "Mouse" + i;
            }
        }
        // The caught mouse is tapped with 1.5 s to run and must be fully opaque before it is used
        // on the Hole; the Key is then picked up and used on the Door.
        Location.Tap(caught, 1.5f);
        Assert.Equal(1, Location.Find<SpriteRenderer>(caught).color.a);
        Location.Use(caught, "Hole", 0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level011()
    {
        Location l = new Location(11);
        // Level011Oil gets the Screw, the empty Bottle, the FullBottle and a ScrewHole; FullBottle
        // is also the lever's oilBottleFull, which links the two scripts.
        Level011Oil oil = l.Add<Level011Oil>("Oil", 0, 1, 0);
        oil.screwEntity = l.Add<Entity>("Screw", -2, -1);
        oil.bottleEntityEmpty = l.Add<Entity>("Bottle", -1, -1);
        oil.bottleEntityFull = l.Add<Entity>("FullBottle", 0, 0.5f, 0, false);
        oil.screwHole = l.Add("ScrewHole", 0.5f, 1, 1, false).transform;
        Level011Lever lever = l.Add<Level011Lever>("Lever", 2, 0);
        lever.rustyLever = l.Sprite("Rusty", 2, 0, 1, false);
        lever.leverOff = l.Sprite("LeverOff", 2, 0, 0, false);
        lever.leverOn = l.Sprite("LeverOn", 2, 0, 0, false);
        lever.oilBottleFull = oil.bottleEntityFull;
        lever.controller = l.controller;
        lever.door = l.Add("Door", 0, 0, 1, false).transform;
        lever.oilParts = l.Add<ParticleSystem>("OilParts", 2, 0, 1, false);
        l.Start();
        // Screw and Bottle are picked up, the Screw goes on the Oil before the Bottle, and the
        // FullBottle then goes on the Lever, which is tapped with 1.4 s to finish.
        Location.Tap("Screw", 0.6f);
        Location.Tap("Bottle", 0.6f);
        Location.Use("Screw", "Oil", 2.1f);
        Location.Use("Bottle", "Oil", 2.6f);
        Location.Use("FullBottle", "Lever", 1.2f);
        Location.Tap("Lever", 1.4f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level012()
    {
        Location l = new Location(12);
        // The Shelf carries Level012ShakePhone with the Box, DroppedBox and Card, and the lock's
        // codeLock field is its own transform.
        Level012ShakePhone shelf = l.Add<Level012ShakePhone>("Shelf", 1, 1, 1, false);
        shelf.box = l.Add("Box", 1, 1, 1, false);
        shelf.dropedBox = l.Add("DroppedBox", 0.5f, 0.5f, 0, false);
        shelf.card = l.Add<Entity>("Card", 0.5f, 0, 0, false).gameObject;
        Level012CodeLock codeLock = l.Add<Level012CodeLock>("CodeLock", -1, 0);
        codeLock.controller = l.controller;
        codeLock.cardEntity = shelf.card.GetComponent<Entity>();
        codeLock.codeLock = codeLock.transform;
        l.Start();
        // One shake and 1.2 s come before the Card is picked up and used on the CodeLock with 2.2
        // s to finish.
        Location.Shake();
        Location.Run(1.2f);
        Location.Tap("Card", 0.6f);
        Location.Use("Card", "CodeLock", 2.2f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level013()
    {
        Location l = new Location(13);
        // The hole script gets the Torch item and the TorchIn, TorchLight, BlackHole and RedButton
        // sprites.
        Level013Hole hole = l.Add<Level013Hole>("Hole", 0, 0);
        hole.torchEntity = l.Add<Entity>("Torch", -2, -1);
        hole.torch = l.Sprite("TorchIn", 0, 0, 0, false);
        hole.torchLight = l.Sprite("TorchLight", 0, 0, 0, false);
        hole.blackHole = l.Sprite("BlackHole", 0, 0, 1, false);
        hole.redBtn = l.Sprite("RedButton", 0, 0, 1, false);
        hole.door = l.Add("Door", 0, 2, 1, false).transform;
        hole.controller = l.controller;
        l.Start();
        // The Torch is picked up and used on the Hole, then a tap on the Hole with 1.6 s finishes.
        Location.Tap("Torch", 0.6f);
        Location.Use("Torch", "Hole", 0.6f);
        Location.Tap("Hole", 1.6f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level014()
    {
        Location l = new Location(14);
        Level014Magnet area = l.Add<Level014Magnet>("MagnetArea", 0, 0);
        area.magnete = l.Add("Magnete", 0, 2, 1, false).transform;
        area.magneteEntity = l.Add<Entity>("Magnet", -2, -1);
        // The Key is placed at (1.5, -1), where the later drag ends.
        area.keyEntity = l.Add<Entity>("Key", 1.5f, -1, 1, false);
        Level014Door door = l.Add<Level014Door>("Door", -2, 1);
        door.controller = l.controller;
        door.keyEntity = area.keyEntity;
        l.Start();
        // The Magnet is picked up and selected, and a touch pressed on MagnetArea moves to the
        // Key's position and is released; no tap on the Key comes before it is used on the Door.
        Location.Tap("Magnet", 0.6f);
        Location.Select("Magnet");
        EngineHost.Press(Location.Find("MagnetArea"));
        Location.Run(0.1f);
        EngineHost.MoveTo(new Vector2(1.5f, -1));
        Location.Run(0.1f);
        EngineHost.Release();
        Location.Run(0.6f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level015()
    {
        Location l = new Location(15);
        Level015Eye eye = l.Add<Level015Eye>("Eye", 0, 2, 1, false);
        eye.top = l.Add("TopLid", 0, 2.2f, 1, false).transform;
        eye.bottom = l.Add("BottomLid", 0, 1.8f, 1, false).transform;
        eye.teddy = l.Add("Teddy", 0, 0, 1, false);
        eye.knife = l.Add("KnifeShown", 1, 0, 1, false);
        eye.cover = l.Add("Cover", 0, 0, 1, false);
        eye.knifeEntity = l.Add<Entity>("Knife", 1, -1);
        // The eye's Teddy, KnifeShown and Cover and the Knife item start inactive; the Key sits at
        // (-1, 0.2) on the Pillow.
        foreach (GameObject go in new[] { eye.teddy, eye.knife, eye.cover, eye.knifeEntity.gameObject }) go.SetActive(false);
        Level015Pillow pillow = l.Add<Level015Pillow>("Pillow", -1, 0, 0);
        pillow.knifeEntity = eye.knifeEntity;
        pillow.keyEntity = l.Add<Entity>("Key", -1, 0.2f, 0, false);
        Level015Door door = l.Add<Level015Door>("Door", 2, 0);
        door.keyEntity = pillow.keyEntity;
        door.controller = l.controller;
        l.Start();
        // 15.5 s pass with no input before the Knife is picked up and used on the Pillow; the Key
        // is then picked up and used on the Door.
        Location.Run(15.5f);
        Location.Tap("Knife", 0.6f);
        Location.Use("Knife", "Pillow", 1.8f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level016()
    {
        Location l = new Location(16);
        Level016Button button = l.Add<Level016Button>("Button", 2, 0);
        // Four screen parts are stacked at y 1 to 4 above the Button, and the Button and the
        // keypad hold references to each other.
        button.screenParts = new SpriteRenderer[4];
        for (int i = 0; i < 4; i++)
        {
            button.screenParts[i] = l.Sprite("Part" + i, 2, i + 1, 0, false);
        }
        Level016Keyboard pad = l.Keypad<Level016Keyboard>("2805", -1, 0);
        button.keyController = pad;
        pad.btnController = button;
        pad.door = l.Add("Door", 0, 2, 1, false).transform;
        l.Start();
        // One tap per screen part, 0.2 s apart, comes before the code 2805 is typed; 1.1 s then
        // runs before Completed is checked.
        for (int i = 0; i < 4; i++)
        {
            Location.Tap("Button", 0.2f);
        }
        Location.Type("Keypad", "2805");
        Location.Run(1.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level017()
    {
        Location l = new Location(17);
        Level017Reactor reactor = l.Add<Level017Reactor>("Reactor", 0, 0);
        reactor.reactorCap = l.Add("Cap", 0, 0.5f, 1, false).transform;
        Level017Battery battery = l.Add<Level017Battery>("Battery", 2, 2);
        // The Battery starts at zero scale and may move between bottomBounce -1 and topBounce 0.5.
        battery.transform.localScale = Vector3.zero;
        battery.topBounce = 0.5f;
        battery.bottomBounce = -1;
        battery.reactor = reactor.GetComponent<Collider2D>();
        reactor.battery = battery.transform;
        reactor.door = l.Add("Door", 0, 2, 1, false).transform;
        reactor.batteryEntity = l.Add<Entity>("BatteryItem", -2, -1);
        reactor.controller = l.controller;
        l.Start();
        // BatteryItem is picked up, the Reactor tapped, and the item used on it; the Battery drag
        // then ends at y 0.5, its topBounce, and a final Reactor tap with 2.1 s finishes.
        Location.Tap("BatteryItem", 0.6f);
        Location.Tap("Reactor", 1);
        Location.Use("BatteryItem", "Reactor", 1);
        EngineHost.Drag(Location.Find("Battery"), new Vector2(-0.25f, -0.2f), new Vector2(-0.25f, 0.5f));
        Location.Run(0.6f);
        Location.Tap("Reactor", 2.1f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level018()
    {
        Location l = new Location(18);
        Level018CircleController circles = l.Add<Level018CircleController>("Circles", 0, 0, 1, false);
        circles.numbers = l.Sprite("Numbers", 0, 2, 1, false);
        circles.controller = l.controller;
        // Each row is {angle, validAngle} for one circle.
        int[,] steps = { { 90, 180 }, { 60, 120 }, { 120, 0 } };
        circles.circles = new Level018Circle[3];
        for (int i = 0; i < 3; i++)
        {
            circles.circles[i] = l.Add<Level018Circle>("Circle" + i, i - 1, 0);
            circles.circles[i].angle = steps[i, 0];
            circles.circles[i].validAngle = steps[i, 1];
            circles.circles[i].circleController = circles;
        }
        l.Start();
        // Each circle gets (360 − validAngle) / angle taps, 0.3 s apart: (360 − 180) / 90 = 2,
        // (360 − 120) / 60 = 4 and (360 − 0) / 120 = 3.
        for (int i = 0; i < 3; i++)
        {
            for (int k = 0; k < (360 - steps[i, 1]) / steps[i, 0]; k++)
            {
                Location.Tap("Circle" + i, 0.3f);
            }
        }
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level019()
    {
        Location l = new Location(19);
        Level019LeverController levers = l.Add<Level019LeverController>("Levers", 0, 0, 1, false);
        levers.controller = l.controller;
        // Each lever gets its own desk and both report to one controller.
        levers.leftLever = Lever(l, levers, "LeftLever", "LeftDesk", -1);
        levers.rightLever = Lever(l, levers, "RightLever", "RightDesk", 1);
        l.Start();
        // For each side the lever is tapped, the device tilted that way (x -0.5 for left, 0.5 for
        // right, z -0.87) for 1.8 s, levelled back to (0, 0, -1), and the lever tapped again.
        foreach (string side in new[] { "Left", "Right" })
        {
            Location.Tap(side + "Lever");
            EngineHost.SetAcceleration(new Vector3(side == "Left" ? -0.5f : 0.5f, 0, -0.87f));
            Location.Run(1.8f);
            EngineHost.SetAcceleration(new Vector3(0, 0, -1));
            Location.Tap(side + "Lever");
        }
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level020()
    {
        Location l = new Location(20);
        Entity knife = l.Add<Entity>("Knife", -2, -1);
        Level020DoorCover cover = l.Add<Level020DoorCover>("DoorCover", 0, 2);
        // The Knife is both the cover's puttyKnife and the keypad's; the keypad hides the cover's
        // SpriteRenderer and uses its own Collider2D as btnController.
        cover.puttyKnife = knife;
        Level020Keyboard pad = l.Keypad<Level020Keyboard>("3141", -1, -1);
        pad.hideElements = new[] { cover.GetComponent<SpriteRenderer>() };
        pad.btnController = pad.GetComponent<Collider2D>();
        pad.puttyKnife = knife;
        l.Start();
        // The Knife is picked up and selected, and one short drag across DoorCover changes its
        // alpha.
        Location.Tap("Knife", 0.6f);
        Location.Select("Knife");
        SpriteRenderer scraped = Location.Find<SpriteRenderer>("DoorCover");
        EngineHost.Drag(scraped, new Vector2(0.5f, 2), new Vector2(0, 2));
        Location.Select("Knife"); // deselected: letting go ended the scraping
        float alpha = scraped.color.a;
        // With the Knife now deselected, the same drag must leave alpha unchanged.
        EngineHost.Drag(scraped, new Vector2(0.5f, 2), new Vector2(0, 2));
        Assert.Equal(alpha, scraped.color.a);
        Location.Select("Knife");
        // After re-selecting, 110 points alternate between x 0 and 0.5 at y 2 (i % 2 × 0.5 gives
        // 0, 0.5, 0, ...), a long back-and-forth drag over DoorCover, after which typing 3141
        // completes the level.
        Vector2[] path = new Vector2[110];
        for (int i = 0; i < path.Length; i++)
        {
            path[i] = new Vector2(i % 2 * 0.5f, 2);
        }
        EngineHost.Drag(Location.Find("DoorCover"), path);
        Location.Type("Keypad", "3141");
        Assert.True(l.Completed);
    }

    /// <summary>
    /// Places a lever at (x, -1) showing its up sprite, with its desk as a separate object and the
    /// shared controller as leverController.
    /// </summary>
    private static Level019Lever Lever(Location l, Level019LeverController levers, string name, string desk, float x)
    {
        Level019Lever lever = l.Add<Level019Lever>(name, x, -1);
        lever.upLeverSprite = new Sprite { name = "up" };
        lever.downLeverSprite = new Sprite { name = "down" };
        lever.GetComponent<SpriteRenderer>().sprite = lever.upLeverSprite;
        lever.desk = l.Add(desk, 0, 0, 1, false).transform;
        lever.leverController = levers;
        return lever;
    }
}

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
        box.openedBox = level.Add("OpenedBox", 0, 0, 0, false).GetComponent<SpriteRenderer>();
        box.buttonEntity = part.GetComponent<SpriteRenderer>();
        level.Add<Level021ShakePhone>("Phone", 0, 1).closedBox = box.GetComponent<SpriteRenderer>();
        Level021ButtonsController buttons = level.Add<Level021ButtonsController>("Door", 0, 2);
        buttons.controller = level.controller;
        buttons.door = buttons.transform;
        buttons.leftBtn = level.Add<Level021Button>("LeftBtn", -1, -2);
        buttons.rightBtn = level.Add<Level021Button>("RightBtn", 1, -2);
        foreach (Level021Button button in new[] { buttons.leftBtn, buttons.rightBtn })
        {
            button.buttonEntity = part;
            button.btnController = buttons;
        }
        buttons.leftBtn.isUsed = true;
        buttons.leftBtn.centerButton = level.Add("Center", -1, -2, 0, false).GetComponent<SpriteRenderer>();
        level.Start();
        Location.Tap("Knife", 0.6f);
        Location.Shake();
        Location.Run(0.6f);
        Location.Use("Knife", "Box", 2);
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
        door.holes = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            door.holes[i] = level.Add("Hole" + i, 1, i * 0.3f, 0, false).GetComponent<SpriteRenderer>();
        }
        door.pistolEntity = pistol;
        door.cloutEntity = level.Add<Entity>("Clout", 2, 2);
        door.brokenDoor = new Sprite { name = "BrokenDoor" };
        door.controller = level.controller;
        level.Start();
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
        key.enabled = false;
        SpriteRenderer pig = level.Add("Pig", -1, 0.5f, 0, false).GetComponent<SpriteRenderer>();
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
        door.labirint.localScale = new Vector3(0.23f, 0.23f, 1);
        Level025Point ball = level.Add<Level025Point>("Ball", 0, -1);
        ball.doorController = door;
        door.point = ball.gameObject.AddComponent<Rigidbody2D>();
        door.point.gravityScale = 0;
        door.point.isKinematic = true;
        level.Start();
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
        ball.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.gameObject.SetActive(false);
        ball.controller = level.controller;
        ball.door = level.Add("Door", 0, 3).transform;
        ball.button = level.Add("Button", 1.8f, 1.5f).transform;
        hole.ball = ball.transform;
        level.Start();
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
        ball.redPoints = new[] { level.Add("Red", 1, -1).transform };
        ball.greenPoint = level.Add("Green", 1, 1).transform;
        ball.door = level.Add("Door", 0, 3).transform;
        ball.controller = level.controller;
        level.Start();
        Location.Run(1);
        EngineHost.SetAcceleration(new Vector3(1, 1, 0));
        Location.Run(2.5f);
        Assert.True(level.Completed);
    }

    [Fact]
    public void Level028()
    {
        Location level = new Location(28);
        Entity key = level.Add<Entity>("Key", 2, -2, 1, false);
        Level028LampController lamp = level.Add<Level028LampController>("Lamp", -2, 0);
        lamp.rend = level.Add("Darkness", 0, 0, 1, false).GetComponent<SpriteRenderer>();
        lamp.key = key.GetComponent<Collider2D>();
        Level028Door door = level.Add<Level028Door>("Door", 0, 2);
        door.keyEntity = key;
        door.controller = level.controller;
        door.lamp = lamp;
        door.darkness = lamp.rend;
        level.Start();
        EngineHost.Drag(Location.Find("Lamp"), new Vector2(-1, -2), new Vector2(1, -3), new Vector2(2, -3));
        Location.Run(0.1f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 0.1f);
        Assert.True(level.Completed);
    }
}

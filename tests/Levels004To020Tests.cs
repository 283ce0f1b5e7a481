using UnityEngine;
using Xunit;

public class Levels004To020Tests
{
    [Fact]
    public void Level004()
    {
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
        Location l = new Location(5);
        l.Add<Level005Paper>("Paper", 1, 1);
        Keys(l, l.Add<Level005Keyboard>("Pad", -1, 0), "4719");
        l.Start();
        Location.Tap("Paper", 2.1f);
        Location.Type("Pad", "4719");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level006()
    {
        Location l = new Location(6);
        Entity hammer = l.Add<Entity>("Hammer", -2, -1, 1, false);
        hammer.gameObject.AddComponent<Level006TillPhone>();
        Level006Button button = l.Add<Level006Button>("Button", 1, 0);
        button.redButton = new Sprite { name = "red" };
        button.greenButton = new Sprite { name = "green" };
        button.Hummer = hammer;
        button.controller = l.controller;
        button.door = l.Add("Door", 0, 0, 1, false);
        l.Start();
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
        foreach (Level007Slider s in new[] { door.leftSlider, door.rightSlider })
        {
            s.topBounce = 1;
            s.bottomBounce = -1;
            s.slidersController = door;
        }
        l.Start();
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
        head.head = l.Add("HeadUp", 0, 1, 0, false).GetComponent<SpriteRenderer>();
        Level008Door door = l.Add<Level008Door>("Door", -2, 0);
        door.keyEntity = key;
        door.controller = l.controller;
        l.Start();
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
        hole.mouse = l.Add("HoleMouse", 0, 1, 0, false).GetComponent<SpriteRenderer>();
        hole.keyEntity = l.Add<Entity>("Key", 0, 0, 0, false);
        hole.keyEntity.gameObject.AddComponent<Level010Key>().mouse = hole.mouse;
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
        Random.InitState(10);
        l.Start();
        string caught = null;
        while (caught == null)
        {
            Location.Run(0.1f);
            for (int i = 0; i < 3; i++)
            {
                if (Location.Find<Collider2D>("Mouse" + i).enabled) caught = "Mouse" + i;
            }
        }
        Location.Tap(caught, 1.5f);
        Assert.Equal(1, Location.Find<SpriteRenderer>(caught).color.a);
        Location.Use(caught, "Hole", 0.6f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door", 1.2f);
        Assert.True(l.Completed);
    }

    private static void Keys(Location l, Keyboard pad, string code)
    {
        pad.password = code;
        pad.controller = l.controller;
        for (int i = 0; i < 10; i++)
        {
            l.Add(i.ToString(), i % 3 * 0.3f, -i / 3 * 0.3f, 1, true, pad.transform);
        }
    }
}

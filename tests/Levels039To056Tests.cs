using UnityEngine;
using Xunit;

public class Levels039To056Tests
{
    [Fact]
    public void Level039()
    {
        Location l = new Location(39);
        Level039Table table = l.Add<Level039Table>("Table", 0, 0, 1, false);
        table.gameObject.AddComponent<Animator>().enabled = false;
        Level039Key key = l.Add<Level039Key>("Key", -0.15f, 0.18f, 1, true, table.transform);
        key.gameObject.AddComponent<Entity>().enabled = false;
        key.key = key.GetComponent<Entity>();
        key.tableController = table;
        table.keyController = key;
        key.thimbles = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            Level039Cup cup = l.Add<Level039Cup>("Cup" + i, -1.05f + 0.9f * i, 1, 1, true, table.transform);
            cup.keyController = key;
            key.thimbles[i] = cup.transform;
        }
        Level039Door door = l.Add<Level039Door>("Door", 2, 0);
        door.controller = l.controller;
        door.keyEntity = key.key;
        l.Start();
        for (int i = 0; i < 3; i++)
        {
            Location.Tap("Key", 1.1f);
            Location.Find<Level039Table>("Table").CompleteAnimation();
            Location.Tap("Cup" + i, 0.7f);
        }
        Location.Use("Key", "Door");
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level040()
    {
        Location l = new Location(40);
        Level040Ball ball = l.Add<Level040Ball>("Ball", 0, -1);
        ball.controller = l.controller;
        ball.powerWrapper = l.Add("Wrapper", 0, 0, 1, false).transform;
        ball.powerController = l.Add<Level040Power>("Power", 0, 0, 1, false, ball.powerWrapper);
        ball.powerController.transform.localScale = new Vector3(1, 0, 1);
        ball.targets = new Level040Target[2];
        for (int i = 0; i < 2; i++)
        {
            ball.targets[i] = l.Add<Level040Target>("Target" + i, 2 * i - 1, 1.2f);
            ball.targets[i].gameObject.AddComponent<AudioSource>();
            ball.targets[i].transform.localPosition += new Vector3(0, 0, -1.3f);
        }
        l.Start();
        for (int i = 0; i < 2; i++)
        {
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
        rounds.redLine = l.Add("RedLine", 0, 1, 1, false).GetComponent<SpriteRenderer>();
        rounds.rounds = new Level041Round[3];
        for (int i = 0; i < 3; i++)
        {
            rounds.rounds[i] = l.Add<Level041Round>("Round" + i, i - 1, -1, 0.1f);
            rounds.rounds[i].roundsController = rounds;
        }
        l.Start();
        for (int i = 0; i < 3; i++)
        {
            Location.Tap("Round" + i, 0.6f);
        }
        Location.Run(1.6f);
        Assert.True(l.Completed);
    }

    [Fact]
    public void Level042()
    {
        Location l = new Location(42);
        Level042ShakePhone shake = l.Add<Level042ShakePhone>("Button", 2, 0, 1, false);
        shake.rightCover = l.Add("Cover", 2, 0, 0, false).GetComponent<SpriteRenderer>();
        Level042Button button = shake.gameObject.AddComponent<Level042Button>();
        button.fan = l.Add("Fan", 0, -2, 1, false).AddComponent<Animator>();
        button.fan.enabled = false;
        Level042Ball ball = l.Add<Level042Ball>("Ball", 0.1f, 0, 1, false);
        ball.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0.5f;
        ball.shadow = l.Add("Shadow", 0, -2, 1, false).transform;
        ball.fanPowerButton = button;
        ball.brokenBall = l.Add("Broken", 0, -1.5f, 0, false).GetComponent<SpriteRenderer>();
        ball.key = l.Add("Key", -1, -1.5f, 0, false).GetComponent<SpriteRenderer>();
        Entity key = ball.key.gameObject.AddComponent<Entity>();
        Level042Door door = l.Add<Level042Door>("Door", -2, 0, 1, false);
        door.keyEntity = key;
        door.controller = l.controller;
        ball.door = door.GetComponent<Collider2D>();
        l.Start();
        Location.Shake();
        Location.Run(0.6f);
        Location.Tap("Button", 3);
        Location.Tap("Button", 2.5f);
        Location.Tap("Key", 0.6f);
        Location.Use("Key", "Door");
        Assert.True(l.Completed);
    }
}

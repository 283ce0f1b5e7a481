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
}

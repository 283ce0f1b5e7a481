using System;
using System.IO;
using Xunit;

public class ExampleTests
{
    static string Play(string input)
    {
        TextReader console = Console.In;
        Console.SetIn(new StringReader(input));
        try
        {
            return Location.Output(Program.Main);
        }
        finally
        {
            Console.SetIn(console);
        }
    }

    [Fact]
    public void TheReadmeInputCompletesLevel004()
    {
        string output = Play("tap PlayButton\nwait 1\ntap LevelButton004\ntap Lock\nwait 1\naccel 0 0 -3\nwait 0.1\naccel 0 0 -1\nwait 2.5\ntap Key\nwait 1\ntap Lock\nwait 2\ntap Key\ntap Lock\nwait 2\n");
        int completed = output.IndexOf("Level 4 completed; saved progress: level 5 open");
        Assert.True(completed > output.IndexOf("> tap Key\nSound: Tap\n> tap Lock"));
        Assert.True(output.IndexOf("Level 4 started") > 0);
    }
}

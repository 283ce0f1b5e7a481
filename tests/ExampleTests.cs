/*
 * Runs the whole program on scripted console input and checks the printed log. Play swaps in the
 * script as Console.In and a buffer as Console.Error, and returns the captured output of
 * Program.Main followed by anything written to the error stream. It restores both streams in
 * finally, even if Main throws.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests
{
    static string Play(string input)
    {
        TextReader console = Console.In;
        TextWriter error = Console.Error;
        StringWriter errors = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetError(errors);
        try
        {
            return Location.Output(Program.Main) + errors;
        }
        finally
        {
            Console.SetIn(console);
            Console.SetError(error);
        }
    }

    [Fact]
    public void TheReadmeInputCompletesLevel004AndStartsLevel005()
    {
        // Each line of the script is one command: open level 4, tap the Lock, tilt with accel,
        // wait, pick up the Key and use it on the Lock, then wait for the next level.
        string output = Play("tap PlayButton\nwait 1\ntap LevelButton004\ntap Lock\nwait 1\naccel 0 0 -3\nwait 0.1\naccel 0 0 -1\nwait 2.5\ntap Key\nwait 1\ntap Lock\nwait 2\ntap Key\ntap Lock\nwait 2\nwait 1\n");
        // Completion must be logged after the final key-on-lock step, and level 5 may start only
        // after that line; because errors are appended, the Exception check covers the error
        // stream too.
        int completed = output.IndexOf("Level 4 completed; saved progress: level 5 open");
        Assert.True(completed > output.IndexOf("> tap Key\nSound: Tap\n> tap Lock"));
        Assert.True(output.IndexOf("Level 4 started") > 0);
        Assert.True(output.IndexOf("Level 5 started") > completed);
        Assert.DoesNotContain("Exception", output);
    }
}

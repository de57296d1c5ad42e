// One test a job: runs the start with memories and frames, and checks the last line that it prints.
using System;
using System.IO;
using Xunit;

public class JobTests
{
    [Theory]
    [InlineData("4", "0 -100 0 0 0\n0 45 0 0 0", "| 0 | 4 |")]
    [InlineData("4", "22.5 0 0 0 0\n0 0 0 1 0\n0 0 0 0 0", "0.17 0.49 0.17 |")]
    [InlineData("4", "0 0 0 0 0\n22.5 0 0 0 0", "0.00 0.49 0.00 | 0 |  |")]
    [InlineData("4 4", "0 0 0 0 1\n22.5 0 0 0 0\n0 0 0 0 1", "| 0 | 4 | HAND IS EMPTY | 1")]
    [InlineData("4 5", "0 0 0 0 1\n22.5 0 0 0 1", "| 0 | 5 | MEMORY IN HAND |")]
    [InlineData("4 5", "0 0 0 0 1\n22.5 0 0 0 0\n0 0 0 0 1\n0 0 0 0 0", "| 10 | HAND IS EMPTY | -1")]
    public void Job(string memories, string frames, string expected)
    {
        // Console input and output are redirected so the program reads the frames and writes into
        // this buffer.
        var output = new StringWriter();
        Console.SetIn(new StringReader(frames));
        Console.SetOut(output);
        // Runs the program's top-level code with the memory numbers as its arguments.
        typeof(mouseLook).Assembly.EntryPoint.Invoke(null, new object[] { memories.Split(' ') });
        // Only the last printed line, for the last frame, is checked, and only for containing the
        // expected text.
        Assert.Contains(expected, output.ToString().Trim().Split('\n')[^1]);
    }
}

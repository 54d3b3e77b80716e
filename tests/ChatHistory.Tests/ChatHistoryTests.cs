/*
 * Runs the ChatHistory program in this process against a database of two people and two chats, and
 * checks what it prints. Table output is caught through AnsiConsole, plain console output in a
 * second writer, and input comes from a pipe that the test writes Enter into. The test waits for
 * the history, adds a message as another user to see it pushed, then ends the program.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Threading.Tasks;
using ServerApiFactory.Contracts;
using Spectre.Console;
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.StandIn;
using Xunit;

public class ChatHistoryTests : IDisposable
{
    private static readonly Assembly ChatHistory = Assembly.Load("ChatHistory");
    private readonly string _data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public ChatHistoryTests()
    {
        // Only the second chat has no objectId, and only its messages may be printed. "about an
        // object" belongs to the chat of object 9.
        File.WriteAllText(_data, @"{
  ""people"": [ { ""id"": 1, ""login"": ""TEST"", ""password"": ""password"", ""displayName"": ""Tess"" },
                { ""id"": 2, ""login"": ""bob"", ""password"": ""pw"", ""displayName"": ""Bob"" } ],
  ""chats"": [ { ""objectId"": ""00000000-0000-0000-0000-000000000009"", ""messages"": [ { ""creatorId"": 2, ""text"": ""about an object"" } ] },
               { ""messages"": [
    { ""creatorId"": 1, ""clientDateUtc"": ""2024-05-06T09:00:00Z"", ""text"": ""first"" },
    { ""creatorId"": 2, ""clientDateUtc"": ""2024-05-06T09:05:00Z"", ""text"": ""second"" },
    { ""creatorId"": 1, ""clientDateUtc"": ""2024-05-06T09:07:00Z"", ""text"": ""third"" } ] } ] }");
        Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, _data);
    }

    public void Dispose() => File.Delete(_data);

    [Fact]
    public async Task ProgramPrintsTheChatHistoryThenPushedMessagesUntilEnter()
    {
        var output = new StringWriter();
        AnsiConsole.Console = AnsiConsole.Create(new AnsiConsoleSettings { Out = new AnsiConsoleOutput(output) });
        var pushed = new StringWriter();
        Console.SetOut(pushed);
        using var enter = new AnonymousPipeServerStream(PipeDirection.Out);
        Console.SetIn(new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, enter.ClientSafePipeHandle)));

        var run = Task.Run(() => ChatHistory.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() }));
        // Polls up to 100 times at 100 ms for the last message, then waits half a second more for
        // the rest of the output.
        for (var i = 0; i < 100 && !output.ToString().Contains("third"); i++)
            await Task.Delay(100);
        await Task.Delay(500);

        var text = output.ToString();
        // The expected time is 09:05 as stored, written in the current culture's format.
        Assert.Contains(new DateTime(2024, 5, 6, 9, 5, 0).ToString(), text);
        Assert.Matches(@"Tess\s+│ first[\s\S]*Bob\s+│ second[\s\S]*Tess\s+│ third", text);
        Assert.DoesNotContain("about an object", text);
        // The program must still be waiting for Enter.
        Assert.False(run.IsCompleted);

        // A second connection, signed in as bob, adds a message, which the running program must
        // print through its callback.
        var writer = new HttpPilotClient("https://pilot");
        writer.Login("bob", "pw");
        await ConnectionFactory.GetClient<ICustomServerContract>(writer, null).AddMessageAsync("hello");
        Assert.Contains("[CALLBACK] New chat message from Bob: hello", pushed.ToString());

        // Enter ends the program; WaitAsync throws if it has not ended within ten seconds.
        enter.WriteByte((byte)'\n');
        await run.WaitAsync(TimeSpan.FromSeconds(10));
    }
}

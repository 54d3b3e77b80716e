using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using ServerApiFactory.Contracts;
using Spectre.Console;
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.StandIn;
using Xunit;

public class ChatHistoryTests : IDisposable
{
    private static readonly Assembly Part009 = Assembly.Load("Part009");
    private readonly string _data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public ChatHistoryTests()
    {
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
    public void ProgramPrintsTheChatHistoryWithTimeAuthorAndText()
    {
        var output = new StringWriter();
        AnsiConsole.Console = AnsiConsole.Create(new AnsiConsoleSettings { Out = new AnsiConsoleOutput(output) });

        Part009.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() });

        var text = output.ToString();
        Assert.Contains(new DateTime(2024, 5, 6, 9, 5, 0).ToString(), text);
        Assert.Matches(@"Tess\s+│ first[\s\S]*Bob\s+│ second[\s\S]*Tess\s+│ third", text);
        Assert.DoesNotContain("about an object", text);
    }

    [Fact]
    public async Task AddedMessageReachesAnotherConnectionsCallbackAndTheHistory()
    {
        var reader = new HttpPilotClient("https://pilot");
        reader.Login("TEST", "password");
        var callback = (ICustomServerCallback)Activator.CreateInstance(Part009.GetType("CustomServerCallback")!)!;
        var readerContract = ConnectionFactory.GetClient<ICustomServerContract>(reader, callback);
        var writer = new HttpPilotClient("https://pilot");
        writer.Login("bob", "pw");
        var output = new StringWriter();
        Console.SetOut(output);

        await ConnectionFactory.GetClient<ICustomServerContract>(writer, null).AddMessageAsync("hello");

        Assert.Equal("[CALLBACK] New chat message from Bob: hello", output.ToString().Trim());
        var added = (await readerContract.GetMessagesAsync())[3];
        Assert.Equal("hello", added.Text);
        Assert.InRange(added.Timestamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
    }
}

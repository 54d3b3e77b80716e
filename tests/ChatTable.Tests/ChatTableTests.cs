/*
 * Runs ChatTable.dll as a separate process in a pseudo-terminal. It checks that the program shows
 * the chat's messages beside their authors, ignores other keys and exits with code 0 on q. A
 * background task copies the process output into a StringBuilder that the asserts poll under a
 * lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Welletec.Pilot.StandIn;
using Xunit;

public class ChatTableTests : IDisposable
{
    private readonly string _data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public void Dispose() => File.Delete(_data);

    [Fact]
    public void ProgramShowsTheChatInATerminalAndEndsOnQOnly()
    {
        File.WriteAllText(_data, @"{
  ""people"": [ { ""id"": 1, ""login"": ""admin"", ""password"": ""admin"", ""displayName"": ""Ann"" },
                { ""id"": 2, ""login"": ""bob"", ""password"": ""pw"", ""displayName"": ""Bob"" } ],
  ""chats"": [ { ""messages"": [ { ""creatorId"": 1, ""text"": ""first"" }, { ""creatorId"": 2, ""text"": ""second"" } ] } ] }");
        var chatTable = Path.Combine(AppContext.BaseDirectory, "ChatTable.dll");
        // script -qec runs dotnet in a pseudo-terminal, so the program sees a terminal. -e passes
        // on its exit code, and /dev/null discards the typescript.
        var start = new ProcessStartInfo("script", $"-qec \"dotnet '{chatTable}'\" /dev/null")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            Environment = { [PilotDatabase.PathVariable] = _data }
        };
        using var program = Process.Start(start)!;
        var output = new StringBuilder();
        Task.Run(() =>
        {
            var buffer = new char[4096];
            int read;
            while ((read = program.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                lock (output) output.Append(buffer, 0, read);
        });
        try
        {
            Assert.True(SpinWait.SpinUntil(() => { lock (output) return Regex.IsMatch(output.ToString(), @"Ann\s+│ first[\s\S]*Bob\s+│ second"); },
                TimeSpan.FromMinutes(2)), $"no messages shown: {output}");

            program.StandardInput.Write('x');
            program.StandardInput.Flush();
            // After x, the program must still be running two seconds later.
            Assert.False(program.WaitForExit(2000), "x ended the program");
            program.StandardInput.Write('q');
            program.StandardInput.Flush();

            Assert.True(program.WaitForExit(60000), "q did not end the program");
            Assert.Equal(0, program.ExitCode);
        }
        finally
        {
            // Kills the program and its children when an assert failed before it ended.
            if (!program.HasExited)
                program.Kill(entireProcessTree: true);
        }
    }
}

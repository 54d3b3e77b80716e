/*
 * Runs the search sample against a temporary data file with one person, two types and three
 * objects, and captures everything it prints to the console. With a matching admin password, only
 * the objects of the first listed type are printed, one "- title (type name)" line each; with any
 * other password, only the sign-in failure notice is printed. Each test instance has its own data
 * file, which is deleted on dispose.
 */
using System;
using System.IO;
using Welletec.Pilot.StandIn;
using Xunit;

public class SearchServiceTests : IDisposable
{
    private readonly string _data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public void Dispose() => File.Delete(_data);

    /// <summary>
    /// Only the stored admin password varies between calls, so a value the service does not sign in
    /// with takes the failure path.
    /// </summary>
    private string Search(string adminPassword)
    {
        File.WriteAllText(_data, @"{
  ""people"": [ { ""id"": 1, ""login"": ""admin"", ""password"": """ + adminPassword + @""" } ],
  ""types"": [ { ""id"": 7, ""name"": ""report"", ""titleAttributes"": [""title""] },
               { ""id"": 3, ""name"": ""folder"", ""titleAttributes"": [""title""] } ],
  ""objects"": [
    { ""id"": ""00000000-0000-0000-0000-000000000001"", ""typeId"": 7, ""attributes"": { ""title"": ""May report"" } },
    { ""id"": ""00000000-0000-0000-0000-000000000002"", ""typeId"": 3, ""attributes"": { ""title"": ""Archive"" } },
    { ""id"": ""00000000-0000-0000-0000-000000000003"", ""typeId"": 7, ""attributes"": { ""title"": ""June report"" } } ] }");
        Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, _data);
        var output = new StringWriter();
        // Console output goes to the writer, so the returned string is exactly what StartSearch
        // printed.
        Console.SetOut(output);
        new SearchService().StartSearch();
        return output.ToString();
    }

    [Fact]
    public void SearchPrintsTheObjectsOfTheFirstTypeOnly()
    {
        Assert.Equal($"- May report (report){Environment.NewLine}- June report (report){Environment.NewLine}", Search("<password>"));
    }

    [Fact]
    public void FailedSignInPrintsTheNoticeAndStartsNoSearch()
    {
        Assert.Equal($"Не удалось подключиться{Environment.NewLine}", Search("other"));
    }
}

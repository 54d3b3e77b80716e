/*
 * Drives the URL handler sample web app through the in-memory test server over a temporary data
 * file with one person and two objects of one type. Each form post first loads the home page to
 * copy its anti-forgery token, then posts to a named page handler and returns the HTML-decoded
 * page. With that the tests check validation messages, the disabled Register button, the handler
 * registration stored in the data file, and the object info title. Each test instance gets a new
 * factory, client and data file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Welletec.Pilot.StandIn;
using Xunit;

public class UrlsHandlerSampleTests : IDisposable
{
    /// <summary>
    /// Full has a name, a creation date and a number; Nameless has only a number, and its title
    /// shows the type title in place of a name.
    /// </summary>
    private const string Full = "00000000-0000-0000-0000-000000000001";
    private const string Nameless = "00000000-0000-0000-0000-000000000002";

    private readonly WebApplicationFactory<Program> _factory = new();
    private readonly HttpClient _client;
    private readonly string _data = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public UrlsHandlerSampleTests()
    {
        File.WriteAllText(_data, @"{
  ""people"": [ { ""id"": 1, ""login"": ""user"", ""password"": ""secret"" } ],
  ""types"": [ { ""id"": 1, ""name"": ""doc"", ""title"": ""Document"", ""titleAttributes"": [""name""] } ],
  ""objects"": [
    { ""id"": """ + Full + @""", ""typeId"": 1, ""attributes"": { ""name"": ""Plan"", ""date_of_creation"": ""2024-03-01T00:00:00"", ""number"": ""7"" } },
    { ""id"": """ + Nameless + @""", ""typeId"": 1, ""attributes"": { ""number"": ""8"" } } ] }");
        Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, _data);
        _client = _factory.CreateClient();
    }

    public void Dispose()
    {
        _factory.Dispose();
        File.Delete(_data);
    }

    private async Task<string> Post(string handler, Dictionary<string, string> form)
    {
        var page = await _client.GetStringAsync("/");
        // The regex takes the value attribute that follows the token's field name in the rendered
        // form.
        form["__RequestVerificationToken"] = Regex.Match(page, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        var response = await _client.PostAsync("/?handler=" + handler, new FormUrlEncodedContent(form));
        return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Address, database and license are fixed; only login and password vary.
    /// </summary>
    private Task<string> Connect(string login, string password) => Post("Connect", new()
    {
        ["ConnectionFormModel.ServerAddress"] = "http://pilot",
        ["ConnectionFormModel.Database"] = "db",
        ["ConnectionFormModel.License"] = "4",
        ["ConnectionFormModel.Login"] = login,
        ["ConnectionFormModel.Password"] = password,
    });

    private Task<string> Register(string name, string url) => Post("Register", new()
    {
        ["IsRegisterButtonEnabled"] = "True",
        ["RegisterFormModel.HandlerName"] = name,
        ["RegisterFormModel.CallbackUrl"] = url,
    });

    [Fact]
    public async Task ConnectValidatesTheFormAndEnablesRegisteringOnlyOnceSignedIn()
    {
        // An empty login raises only the login message, not the password or callback URL messages.
        var empty = await Connect("", "secret");
        Assert.Contains(">Enter login<", empty);
        Assert.DoesNotContain(">Enter password<", empty);
        Assert.DoesNotContain(">Enter callback url<", empty);

        var refused = await Connect("user", "wrong");
        Assert.Contains("wrong login or password", refused);
        // A refused sign-in leaves the Register button disabled.
        Assert.Contains("disabled=\"disabled\">Register", refused);

        var connected = await Connect("user", "secret");
        Assert.DoesNotContain("disabled", connected);
    }

    [Fact]
    public async Task RegisterKeepsTheHandlerOnTheConnectedServerOrShowsTheError()
    {
        // Registering before any connect shows the client-null error instead of registering.
        Assert.Contains("Client is null", await Register("orders", "http://localhost/callback"));

        await Connect("user", "secret");
        // An empty callback URL after connecting shows the null-argument message.
        Assert.Contains("Value cannot be null", await Register("orders", ""));

        var registered = await Register("orders", "http://localhost/callback");
        // The registration is stored in the data file under the handler name.
        Assert.Equal(new Uri("http://localhost/callback"), PilotDatabase.Open().UrlHandlers["orders"]);
        Assert.DoesNotContain(">Enter login<", registered);
    }

    [Fact]
    public async Task ObjectInfoShowsTheSimpleTitleOfTheConnectedServersObject()
    {
        await Connect("user", "secret");

        // The title is name, "от", the date as the current culture prints it, "№" and the number,
        // so the expected text is built from the same DateTime.
        Assert.Contains($"<p>Plan от {new DateTime(2024, 3, 1)} № 7</p>", await Info(Full));
        Assert.Contains("<p>Document № 8</p>", await Info(Nameless));
        // An id that is no Guid gives an empty paragraph.
        Assert.Contains("<p></p>", await Info("no-guid"));
    }

    private async Task<string> Info(string id) =>
        WebUtility.HtmlDecode(await _client.GetStringAsync("/ObjectInfo?ObjectId=" + id));
}

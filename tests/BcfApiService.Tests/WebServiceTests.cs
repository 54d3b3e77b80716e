/*
 * Tests the BCF web service that the composed plug-in serves over HTTP on port 3001. The class
 * fixture writes a small database of two model parts, their remarks folders, topics and chats to a
 * temporary JSON file, points PILOT_DATA at it and composes the plug-in before any test runs.
 * Every test then uses the fixture's HttpClient. Replies are read with date parsing off, so ids
 * and dates are compared as the exact strings the service sends. One test checks that refused or
 * failing requests leave the service still answering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Welletec.Pilot.SDK;
using Welletec.Pilot.StandIn;
using Xunit;

namespace BcfApiService.Tests
{
    /// <summary>
    /// The client host composes the plug-in once per test run: it listens on the fixed port 3001.
    /// The local time zone is not UTC, so that the dates show that they are sent as UTC.
    /// </summary>
    public class ClientHostFixture : IDisposable
    {
        /// <summary>
        /// Fixed ids that the asserts name. OldPart and NewPart are model parts, Folder and
        /// OtherFolder their remarks folders, and Issue, Remark, OtherIssue and OtherRemark are
        /// topics. First, Second and Edit are messages of the Issue chat.
        /// </summary>
        public static readonly Guid OldPart = Id(1), NewPart = Id(2), Folder = Id(3), Issue = Id(4), Remark = Id(5),
            OtherFolder = Id(6), OtherIssue = Id(7), OtherRemark = Id(8), First = Id(10), Second = Id(11), Edit = Id(12);

        private readonly CompositionContainer _container;
        /// <summary>
        /// Relative paths in the tests resolve against this base; the trailing slash keeps the
        /// bcf/2.1/ segments when a path is combined with it.
        /// </summary>
        public HttpClient Client { get; } = new HttpClient { BaseAddress = new Uri("http://localhost:3001/bcf/2.1/") };

        public ClientHostFixture()
        {
            // Tokyo is nine hours ahead of UTC, so a time shown in local time would read 10:00
            // where UTC gives 01:00. ClearCachedData makes TimeZoneInfo.Local pick up the new TZ.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            var time = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The people have logins but no display names, and the asserts expect authors as these
            // logins. NewPart is created a day after OldPart, which fixes the project order.
            // Id(9), of type "other", sits in Folder beside the topics.
            var db = new PilotDatabase
            {
                People = { new DbPerson { Id = 1, Login = "anna" }, new DbPerson { Id = 2, Login = "ben" } },
                Types =
                {
                    Type(1, "bim_modelPart", "name"), Type(2, "bim_remarksFolder", "name"),
                    Type(3, "bim_modelIssue", "title"), Type(4, "bim_modelRemark", "title"), Type(5, "other", "title")
                },
                Objects =
                {
                    Object(OldPart, Guid.Empty, 1, time, "Old"), Object(NewPart, Guid.Empty, 1, time.AddDays(1), "New"),
                    Object(Folder, OldPart, 2, time, "Remarks"), Object(Issue, Folder, 3, time, "Crack"),
                    Object(Remark, Folder, 4, time, "Door"), Object(Id(9), Folder, 5, time, "Not a topic"),
                    Object(OtherFolder, NewPart, 2, time, "Remarks"), Object(OtherIssue, OtherFolder, 3, time, "Ramp"),
                    Object(OtherRemark, OtherFolder, 4, time, "Light")
                },
                Chats =
                {
                    new DbChat
                    {
                        // The chat's Id is the issue's id and its ObjectId stays empty. Its
                        // messages are stored out of time order: First at 01:00, its History edits
                        // Id(13) at 01:30 and Edit at 03:00, and Second at 02:00. The expected
                        // order therefore has to come from sorting.
                        Id = Issue,
                        Messages =
                        {
                            Message(Second, "TextMessage", 2, time.AddHours(2), "Will check"),
                            Message(Edit, "History", 1, time.AddHours(3), "Crack at axis B", First),
                            Message(First, "TextMessage", 1, time.AddHours(1), "Crack"),
                            Message(Id(13), "History", 1, time.AddHours(1.5), "Crack at axis A", First)
                        }
                    },
                    new DbChat { Id = OtherIssue, Messages = { Message(Id(14), "TextMessage", 3, time, "By a person who is gone") } }
                }
            };
            // PILOT_DATA is set before composing, since PilotDatabase.Open throws while it is
            // unset.
            var path = Path.Combine(Path.GetTempPath(), $"pilot-{Guid.NewGuid()}.json");
            File.WriteAllText(path, JsonConvert.SerializeObject(db));
            Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, path);
            // Only BcfApiService.dll from the output directory is composed, and it must export
            // exactly one IDataPlugin.
            _container = ClientHost.Program.Compose(new[] { Path.Combine(AppContext.BaseDirectory, "BcfApiService.dll") });
            Assert.Single(_container.GetExportedValues<IDataPlugin>());
        }

        /// <summary>
        /// Puts the number in the last twelve digits: Id(13) is
        /// 00000000-0000-0000-0000-000000000013.
        /// </summary>
        public static Guid Id(int n) => Guid.Parse($"00000000-0000-0000-0000-{n:D12}");

        /// <summary>
        /// The type's single title attribute decides which attribute gives an object's title.
        /// </summary>
        private static DbType Type(int id, string name, string title) =>
            new DbType { Id = id, Name = name, Title = name, TitleAttributes = { title } };

        /// <summary>
        /// Every object is made by person 1 (anna) and carries its title under both "name" and
        /// "title". Whichever attribute its type names, PilotDatabase.GetTitle yields this text,
        /// e.g. "Old" for OldPart through "name".
        /// </summary>
        private static DbObject Object(Guid id, Guid parent, int type, DateTime created, string title) => new DbObject
        {
            Id = id, ParentId = parent, TypeId = type, CreatorId = 1, Created = created,
            Attributes = { ["name"] = title, ["title"] = title }
        };

        private static DbMessage Message(Guid id, string type, int creator, DateTime date, string text, Guid related = default) =>
            new DbMessage { Id = id, Type = type, CreatorId = creator, ClientDateUtc = date, Text = text, RelatedMessageId = related };

        public void Dispose() => _container.Dispose();
    }

    public class WebServiceTests : IClassFixture<ClientHostFixture>
    {
        private readonly HttpClient _client;

        public WebServiceTests(ClientHostFixture fixture)
        {
            _client = fixture.Client;
        }

        /// <summary>
        /// DateParseHandling.None keeps dates as the sent text, such as T01:00:00.000Z, instead of
        /// reparsing them into DateTime and reformatting them.
        /// </summary>
        private async Task<JToken> Get(string path) =>
            JsonConvert.DeserializeObject<JToken>(await _client.GetStringAsync(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

        /// <summary>
        /// The replies give ids in upper case, as the asserts on project_id and guid expect, while
        /// Guid.ToString gives lower case.
        /// </summary>
        private static string S(Guid id) => id.ToString().ToUpperInvariant();

        [Fact]
        public async Task ProjectsAreModelPartsNewestFirst()
        {
            var projects = await Get("projects");
            Assert.Equal(new[] { S(ClientHostFixture.NewPart), S(ClientHostFixture.OldPart) }, projects.Select(p => (string)p["project_id"]));

            Assert.Equal("Old", (string)(await Get($"projects/{ClientHostFixture.OldPart}"))["name"]);
            // An id that is no model part gives an empty reply with a success status;
            // GetStringAsync would throw on an error status.
            Assert.Empty(await Get($"projects/{ClientHostFixture.Issue}"));
        }

        [Fact]
        public async Task TopicsAreTheIssuesAndRemarksOfTheProjectsRemarksFolder()
        {
            // Folder holds Issue, Remark and Id(9), but Id(9) is neither issue nor remark, so two
            // topics come back. Each carries its type name as topic_type and its title attribute
            // as title.
            var topics = await Get($"projects/{ClientHostFixture.OldPart}/topics");
            Assert.Equal(new[] { S(ClientHostFixture.Issue), S(ClientHostFixture.Remark) }, topics.Select(t => (string)t["guid"]));
            Assert.Equal(new[] { "bim_modelIssue", "bim_modelRemark" }, topics.Select(t => (string)t["topic_type"]));
            Assert.Equal(new[] { "Crack", "Door" }, topics.Select(t => (string)t["title"]));
            Assert.Equal("anna", (string)topics[0]["creation_author"]);

            var topic = await Get($"projects/{ClientHostFixture.NewPart}/topics/{ClientHostFixture.OtherRemark}");
            Assert.Equal("Light", (string)topic["title"]);
            // A topic asked under the wrong project, or a folder used as a project, gives an empty
            // reply.
            Assert.Empty(await Get($"projects/{ClientHostFixture.NewPart}/topics/{ClientHostFixture.Issue}"));
            Assert.Empty(await Get($"projects/{ClientHostFixture.Folder}/topics"));
        }

        [Fact]
        public async Task CommentsShowTheNewestEditUnderItsId()
        {
            // Four stored messages give two comments. First appears under the id of its newest
            // edit, Edit, with Edit's text and First's own date, and Edit's time becomes
            // modified_date. The older edit, Id(13), is hidden.
            var comments = $"projects/{ClientHostFixture.OldPart}/topics/{ClientHostFixture.Issue}/comments";
            var all = await Get(comments);
            Assert.Equal(new[] { S(ClientHostFixture.Edit), S(ClientHostFixture.Second) }, all.Select(c => (string)c["guid"]));
            Assert.Equal(new[] { "Crack at axis B", "Will check" }, all.Select(c => (string)c["comment"]));
            Assert.Equal(new[] { "anna", "ben" }, all.Select(c => (string)c["author"]));
            // The dates end in Z and keep the stored UTC hours, although the local zone is nine
            // hours ahead.
            Assert.Equal(new[] { "2024-01-01T01:00:00.000Z", "2024-01-01T02:00:00.000Z" }, all.Select(c => (string)c["date"]));
            Assert.Equal("2024-01-01T03:00:00.000Z", (string)all[0]["modified_date"]);
            Assert.Null((string)all[1]["modified_date"]);

            // Asked by its own id, First still gives its original text.
            var first = await Get($"{comments}/{ClientHostFixture.First}");
            Assert.Equal("Crack", (string)first["comment"]);
            Assert.Equal("2024-01-01T01:00:00.000Z", (string)first["date"]);
            var edit = await Get($"{comments}/{ClientHostFixture.Edit}");
            Assert.Equal("Crack at axis B", (string)edit["comment"]);
            Assert.Equal((string)all[0]["date"], (string)edit["date"]);
            Assert.Equal((string)all[0]["modified_date"], (string)edit["modified_date"]);
            // The older edit cannot be fetched, and Remark has no chat, so both replies are empty.
            Assert.Empty(await Get($"{comments}/{ClientHostFixture.Id(13)}"));
            Assert.Empty(await Get($"projects/{ClientHostFixture.OldPart}/topics/{ClientHostFixture.Remark}/comments"));
        }

        [Fact]
        public async Task UnknownPathsAndMethodsAreRefusedAndServingGoesOn()
        {
            // A project id that is no Guid, a topic id "x" and a trailing slash each give 404, and
            // a PUT gives 501.
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync("projects/42")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"projects/{ClientHostFixture.OldPart}/topics/x/comments")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync("projects/")).StatusCode);
            Assert.Equal(HttpStatusCode.NotImplemented, (await _client.PutAsync("projects", new StringContent("{}"))).StatusCode);
            // HttpClient sends a Content-Length with StringContent, so only a raw socket can send
            // a PUT without one. The status line of the reply must hold 411.
            using (var tcp = new TcpClient("localhost", 3001))
            using (var stream = tcp.GetStream())
            {
                stream.Write(Encoding.ASCII.GetBytes("PUT /bcf/2.1/projects HTTP/1.1\r\nHost: localhost\r\n\r\n"));
                Assert.Contains(" 411 ", new StreamReader(stream).ReadLine());
            }
            // OtherIssue's only message was made by person 3, whom People lacks, and its comments
            // give 500. The project list asked afterwards shows the service still answers.
            var gone = $"projects/{ClientHostFixture.NewPart}/topics/{ClientHostFixture.OtherIssue}/comments";
            Assert.Equal(HttpStatusCode.InternalServerError, (await _client.GetAsync(gone)).StatusCode);
            Assert.Equal(2, (await Get("projects")).Count());
        }
    }
}

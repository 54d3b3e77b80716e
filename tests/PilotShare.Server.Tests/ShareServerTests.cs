using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using LinkService;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Newtonsoft.Json;
using PilotShare.Core;
using PilotShare.Server;
using PilotShare.Server.Models;
using Welletec.Pilot.StandIn;
using Xunit;

namespace PilotShare.Server.Tests
{
    /// <summary>
    /// The share server as its host builds it, with the link stand-in answering on its address,
    /// over a data file with two link definitions: a protected one for two files of two objects,
    /// and an open one for the second file.
    /// </summary>
    public class ShareServerFixture : IAsyncLifetime
    {
        /// <summary>
        /// Ids of the two link objects; tests request /files/{id} with them, and the protected
        /// one's id also names the downloaded zip.
        /// </summary>
        public static readonly Guid LinkObjectId = Guid.NewGuid(), OpenLinkObjectId = Guid.NewGuid();
        public static readonly Guid LinkFileId = Guid.NewGuid();
        /// <summary>
        /// Both link definitions use these files; Size is filled in only during InitializeAsync
        /// from the stored bodies, so the sizes hold only once the fixture has initialised.
        /// </summary>
        public static readonly VersionFile[] Files =
        {
            new VersionFile { ObjectId = Guid.NewGuid(), FileSnapshotId = Guid.NewGuid(), ObjectName = "Plan", FileSnapshotName = "plan.txt" },
            new VersionFile { ObjectId = Guid.NewGuid(), FileSnapshotId = Guid.NewGuid(), ObjectName = "Note", FileSnapshotName = "note.txt" }
        };

        private WebApplication _linkService;

        public WebApplicationFactory<Program> Factory { get; } = new WebApplicationFactory<Program>();

        public async Task InitializeAsync()
        {
            var database = new PilotDatabase();
            database.People.Add(new DbPerson { Id = 1, Login = "admin", Password = "<password>" });
            // The protected link lists both files, so it totals 1536 + 4 = 1540 bytes, which the
            // page test expects to read as 1.5 KB.
            database.FileBodies[Files[0].FileSnapshotId] = new string('p', 1536);
            database.FileBodies[Files[1].FileSnapshotId] = "note";
            foreach (var file in Files)
                file.Size = database.GetFileBody(file.FileSnapshotId).Length;
            database.Objects.Add(new DbObject { Id = Guid.NewGuid() });
            AddLink(database, LinkObjectId, LinkFileId, new LinkDefinition
            {
                ShareFile = "Drawings", SharedBy = "Anna Lee", PasswordProtected = true, Password = "secret", VersionFiles = Files.ToList()
            });
            // The open link keeps PasswordProtected at its default and lists only the second file,
            // so its page asks for no password and its zip holds only note.txt.
            AddLink(database, OpenLinkObjectId, Guid.NewGuid(), new LinkDefinition { ShareFile = "Notes", SharedBy = "Ben", VersionFiles = { Files[1] } });
            // A fresh file name per fixture, so parallel or repeated runs do not read each other's
            // data.
            var path = Path.Combine(Path.GetTempPath(), $"pilot-share-{Guid.NewGuid()}.json");
            File.WriteAllText(path, JsonConvert.SerializeObject(database));
            // PilotDatabase.Open, which the redirect test calls, finds the data file through this
            // variable.
            Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, path);
            // The shell's LANG would stand in for the app's Lang setting; sizes are read with a decimal point.
            Environment.SetEnvironmentVariable("LANG", null);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            _linkService = LinkServiceHost.Create();
            await _linkService.StartAsync();
        }

        /// <summary>
        /// Serialises the definition to XML, stores it base64-encoded behind a "base64:" prefix as
        /// the body of fileId, and adds an object whose actual snapshot holds one
        /// LinkDefinition.xml of that body's length.
        /// </summary>
        private static void AddLink(PilotDatabase database, Guid objectId, Guid fileId, LinkDefinition definition)
        {
            var xml = new MemoryStream();
            new System.Xml.Serialization.XmlSerializer(typeof(LinkDefinition)).Serialize(xml, definition);
            database.FileBodies[fileId] = "base64:" + Convert.ToBase64String(xml.ToArray());
            // The size is read back through GetFileBody, the same call that sizes the version
            // files.
            var size = database.GetFileBody(fileId).Length;
            database.Objects.Add(new DbObject
            {
                Id = objectId,
                ActualFileSnapshot = new DbFileSnapshot { Files = { new DbFile { Id = fileId, Name = "LinkDefinition.xml", Size = size } } }
            });
        }

        public async Task DisposeAsync()
        {
            Factory.Dispose();
            await _linkService.StopAsync();
        }
    }

    public class ShareServerTests : IClassFixture<ShareServerFixture>
    {
        private readonly HttpClient _client;

        public ShareServerTests(ShareServerFixture fixture)
        {
            // Redirects are not followed, so the tests can read the Location header of the 3xx
            // answers themselves.
            _client = fixture.Factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        }

        /// <summary>
        /// The id is an object, so a string that is no Guid can be posted; the default empty
        /// password is what the open link is downloaded with.
        /// </summary>
        private Task<HttpResponseMessage> Download(object id, string password = "") =>
            _client.PostAsync("/files/download/", new StringContent($"{{\"Id\": \"{id}\", \"Password\": \"{password}\"}}", Encoding.UTF8, "application/json"));

        /// <summary>
        /// Maps each zip entry's full name to its whole text; ToDictionary would throw on two
        /// entries with the same name.
        /// </summary>
        private static async Task<Dictionary<string, string>> Entries(HttpResponseMessage response)
        {
            using var zip = new ZipArchive(await response.Content.ReadAsStreamAsync());
            return zip.Entries.ToDictionary(e => e.FullName, e => new StreamReader(e.Open()).ReadToEnd());
        }

        [Fact]
        public async Task LinkPageShowsTheLinkedFiles()
        {
            var page = await _client.GetStringAsync($"/files/{ShareServerFixture.LinkObjectId}");

            Assert.Contains("Drawings", page);
            // 1540 bytes / 1024 is about 1.504, shown with one decimal as 1.5 KB.
            Assert.Contains("1.5 KB", page);
            Assert.Contains("Anna Lee", page);
            // Only the protected link's page carries a password input.
            Assert.Contains("type=\"password\"", page);

            page = await _client.GetStringAsync($"/files/{ShareServerFixture.OpenLinkObjectId}");
            Assert.Contains("Notes", page);
            Assert.Contains("No password needed", page);
        }

        [Fact]
        public async Task DownloadZipsTheLinkedFiles()
        {
            var id = ShareServerFixture.LinkObjectId;
            var response = await Download(id, "secret");

            // The zip is named after the request host, which is localhost for the factory client,
            // followed by "-files-" and the link object id.
            Assert.Equal($"localhost-files-{id}.zip", response.Content.Headers.ContentDisposition.FileName);
            var files = ShareServerFixture.Files;
            // Each entry path is object id, snapshot id, object name and file name joined by
            // slashes.
            var note = $"{files[1].ObjectId}/{files[1].FileSnapshotId}/Note/note.txt";
            Assert.Equal(new Dictionary<string, string>
            {
                [$"{files[0].ObjectId}/{files[0].FileSnapshotId}/Plan/plan.txt"] = new string('p', 1536),
                [note] = "note"
            }, await Entries(response));

            // The open link downloads with the empty default password, and its zip holds just the
            // note.
            Assert.Equal(new Dictionary<string, string> { [note] = "note" }, await Entries(await Download(ShareServerFixture.OpenLinkObjectId)));
        }

        [Fact]
        public async Task DownloadOfAnIdThatIsNoGuidOrWithoutThePasswordAnswersTheError()
        {
            // "drawings" cannot parse as a Guid, so the server answers 500 with a JSON body
            // carrying the parse exception's message.
            var response = await Download("drawings");

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
            Assert.Contains("\"Message\":\"Unrecognized Guid format.\"", await response.Content.ReadAsStringAsync());

            // Both an empty password and one that differs only in case are refused, so the
            // comparison is case-sensitive.
            foreach (var password in new[] { "", "Secret" })
            {
                response = await Download(ShareServerFixture.LinkObjectId, password);
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                Assert.Contains("\"Message\":\"Wrong password\"", await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public async Task PagesThatAreNoLinkRedirect()
        {
            // An id that is no Guid goes to /Home, while a route the app does not know goes to
            // /error404.
            Assert.Equal("/Home", (await _client.GetAsync("/files/404")).Headers.Location.OriginalString);
            Assert.Equal("/error404", (await _client.GetAsync("/no/such/page")).Headers.Location.OriginalString);
            Assert.Contains("Page not found", await _client.GetStringAsync("/error404"));
            // A well-formed Guid with no such object also goes to /Home.
            Assert.Equal("/Home", (await _client.GetAsync($"/files/{Guid.NewGuid()}")).Headers.Location.OriginalString);

            // Removing the protected link's definition body leaves its object without a definition
            // to read, which must also redirect.
            var bodies = PilotDatabase.Open().FileBodies;
            var definition = bodies[ShareServerFixture.LinkFileId];
            bodies.Remove(ShareServerFixture.LinkFileId);
            try
            {
                Assert.Equal("/Home", (await _client.GetAsync($"/files/{ShareServerFixture.LinkObjectId}")).Headers.Location.OriginalString);
            }
            finally
            {
                // The fixture is shared with the other tests, so the body is restored whatever the
                // assert does.
                bodies[ShareServerFixture.LinkFileId] = definition;
            }
        }

        [Theory]
        [InlineData(1024 * 1024, 0, "1024 KB")]
        [InlineData(1024 * 1024, 512 * 1024, "1.5 MB")]
        public void FileSizeCountsKilobytesUpToOneMegabyte(long first, long second, string expected)
        {
            var definition = new LinkDefinition { VersionFiles = { new VersionFile { Size = first }, new VersionFile { Size = second } } };

            Assert.Equal(expected, definition.FileSize());
        }
    }
}

/*
 * Tests MetricsApi through ServerHost. Send writes server events to an input file and has the
 * shared Server run it, and Value scrapes the Prometheus text on port 1234 for one series. The
 * tests share one host, so some asserts compare against values read before their own events. Each
 * test ends with no failure left that could skew the others.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using PilotServer.PrometheusMetrics;
using ServerHost;
using Xunit;

namespace PilotServer.PrometheusMetrics.Tests
{
    /// <summary>
    /// The host composes MetricsApi once for the whole class: it serves port 1234 and subscribes
    /// only once per process. Each test leaves no failure streak or refused licence behind.
    /// </summary>
    public class MetricsApiTests : IClassFixture<MetricsApiTests.Host>
    {
        public class Host
        {
            /// <summary>
            /// Output is discarded; the tests judge only the scraped metrics.
            /// </summary>
            public Server Server { get; } = new Server(new[] { typeof(MetricsApi).Assembly.Location }, TextWriter.Null);
        }

        private readonly Server _server;

        public MetricsApiTests(Host host) => _server = host.Server;

        private void Send(params object[] events)
        {
            // A new temporary directory per call, so no two runs share an input file.
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "input.json");
            File.WriteAllText(path, JsonConvert.SerializeObject(new { metrics = events }));
            _server.Run(path);
        }

        private static string Scrape()
        {
            using var client = new HttpClient();
            return client.GetStringAsync("http://localhost:1234/metrics").GetAwaiter().GetResult();
        }

        /// <summary>The value of the series, or null when the scrape has none.</summary>
        private static double? Value(string series)
        {
            // Matches a whole line that starts with the series, labels included, then one space
            // and the value. Regex.Escape makes the braces and quotes of a label selector literal.
            var match = Regex.Match(Scrape(), "^" + Regex.Escape(series) + " (\\S+)$", RegexOptions.Multiline);
            return match.Success ? double.Parse(match.Groups[1].Value) : null;
        }

        private static object Auth(string login, bool success) => new { @event = "OnUserAuth", login, isSuccess = success };

        private static object AdminAuth(string login, bool success) => new { @event = "OnAdministratorAuth", login, isSuccess = success };

        [Fact]
        public void Events_AreServedAsMetrics()
        {
            Assert.True(_server.ServesMetrics);
            // Gauges keep the last value: connection count 3 then 5 gives 5, and the index task
            // counts come from each kind's last queuedTasksCount, 1 and 3. Only the reason "Redis
            // connection lost" is counted, so two state changes give 1.
            Send(new { @event = "ConnectionCountChanged", connectionCount = 3 },
                new { @event = "ConnectionCountChanged", connectionCount = 5 },
                new { @event = "MessagesQueuedForIndex", messagesCount = 10, queuedTasksCount = 2 },
                new { @event = "MessagesIndexed", messagesCount = 4, queuedTasksCount = 1 },
                new { @event = "ChangesetsQueuedForIndex", changedChangesCount = 6, queuedTasksCount = 3 },
                new { @event = "DatabaseStateChanged", databaseState = "Inconsistent", reason = "Redis connection lost" },
                new { @event = "DatabaseStateChanged", databaseState = "Inconsistent", reason = "Disk full" });

            Assert.Equal(5, Value("pilot_server_connection_count"));
            Assert.Equal(1, Value("pilot_messages_index_tasks_count"));
            Assert.Equal(3, Value("pilot_changesets_index_tasks_count"));
            Assert.Equal(1, Value("pilot_redis_connection_lost_count"));
            // Runtime metrics can appear later, so this polls up to 30 seconds for one before
            // checking another.
            for (var i = 0; i < 30 && !Scrape().Contains("system_runtime_exception_count"); i++)
                Thread.Sleep(1000);
            Assert.Contains("system_runtime_threadpool_queue_length", Scrape());
        }

        [Fact]
        public void AuthFailures_PublishTheLongestCurrentStreak()
        {
            // alice fails twice in a row and bob once, so the user series shows the longest
            // current streak, 2. root's single admin failure shows 1.
            Send(Auth("alice", false), Auth("alice", false), Auth("bob", false), AdminAuth("root", false));
            Assert.Equal(2, Value("pilot_server_user_auth_failed_count"));
            Assert.Equal(1, Value("pilot_server_admin_auth_failed_count"));

            // alice's success ends her streak, leaving bob's 1, and root's success brings the
            // admin series to 0.
            Send(Auth("alice", true), AdminAuth("root", true));
            Assert.Equal(1, Value("pilot_server_user_auth_failed_count"));
            Assert.Equal(0, Value("pilot_server_admin_auth_failed_count"));

            // bob's success ends the last streak, as the class requires.
            Send(Auth("bob", true));
            Assert.Equal(0, Value("pilot_server_user_auth_failed_count"));
        }

        [Fact]
        public void Changesets_QueueUntilDone_AndCountErrors()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            object Changeset(Guid id, string status) => new { @event = "OnChangeset", changesetIdentity = id, status };
            Send(Changeset(first, "Created"), Changeset(second, "Created"));
            // The queue may hold changesets from other tests, so its length is read here and
            // compared relatively. The error series may not exist yet, hence the 0.
            var queued = Value("pilot_server_changesets_queue_length");
            var errors = Value("pilot_server_changesets_errors") ?? 0;

            // Applied and Error each take a changeset off the queue, 2 in all. The Error for an id
            // that was never created adds no error.
            Send(Changeset(first, "Applied"), Changeset(second, "Error"), Changeset(Guid.NewGuid(), "Error"));

            Assert.Equal(queued - 2, Value("pilot_server_changesets_queue_length"));
            Assert.Equal(errors + 1, Value("pilot_server_changesets_errors"));
        }

        [Fact]
        public void Licences_CountConsumedAndRefusedLoginsByProduct()
        {
            object Consumed(int type, int count, string login) => new { @event = "LicenseConsumed", licenseType = type, consumedCount = count, login };
            object Refused(int type, string login) => new { @event = "LicenseConsumeError", licenseType = type, login };
            Send(Consumed(100, 4, "alice"), Refused(100, "bob"), Refused(100, "bob"), Refused(100, "carol"),
                Consumed(90, 1, "dave"), Refused(90, "erin"), Consumed(999, 7, "frank"), Refused(999, "frank"));
            // Per the asserts, type 100 appears as pilot_ice and 90 as pilot_bim. Consumed is the
            // count the event gives, 4, and refusals count distinct logins: bob twice and carol
            // once give 2. Type 999 gets no series, so only two consumed series exist.
            Assert.Equal(4, Value("pilot_server_consumed_licenses{licenseType=\"pilot_ice\"}"));
            Assert.Equal(2, Value("pilot_server_consume_license_errors{licenseType=\"pilot_ice\"}"));
            Assert.Equal(1, Value("pilot_server_consume_license_errors{licenseType=\"pilot_bim\"}"));
            Assert.Equal(2, Regex.Matches(Scrape(), "^pilot_server_consumed_licenses\\{", RegexOptions.Multiline).Count);

            // carol now consumes, leaving only bob refused, so the refusal count drops to 1. The
            // release's count, 4, replaces carol's 5.
            Send(Consumed(100, 5, "carol"), new { @event = "LicenseReleased", licenseType = 100, consumedCount = 4, login = "alice" });
            Assert.Equal(4, Value("pilot_server_consumed_licenses{licenseType=\"pilot_ice\"}"));
            Assert.Equal(1, Value("pilot_server_consume_license_errors{licenseType=\"pilot_ice\"}"));

            // bob and erin, still refused, now consume, so no refusal is left for other tests.
            Send(Consumed(100, 5, "bob"), Consumed(90, 2, "erin"));
            Assert.Equal(0, Value("pilot_server_consume_license_errors{licenseType=\"pilot_ice\"}"));
        }
    }
}

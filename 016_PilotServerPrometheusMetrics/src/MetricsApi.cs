/*
 * Publishes Pilot-Server activity as Prometheus gauges, and MEF exports the class as IMetricsApi.
 * The first construction starts an HTTP metrics endpoint and .NET runtime statistics collection,
 * then subscribes handlers to the server's IMetricsEvents. The handlers keep per-login
 * authentication failure counts, the set of changesets still being processed, and, per product,
 * the logins that were refused a license. They turn each of these into a gauge value. The gauges
 * are static, so every instance shares them. Later instances return before subscribing, so only
 * the first instance's collections feed the gauges.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Welletec.Pilot.Common;
using Welletec.Pilot.ServerExtensions.SDK;
using ConcurrentCollections;
using Prometheus;
using Prometheus.DotNetRuntime;

namespace PilotServer.PrometheusMetrics
{
    [Export(typeof(IMetricsApi))]
    public class MetricsApi : IMetricsApi
    {
        private const string LICENSE_TYPE_LABEL_NAME = "licenseType";
        /// <summary>
        /// Static, so the guard holds for the whole process. It is set only after every
        /// subscription, so if the endpoint fails to start, a later construction tries again.
        /// </summary>
        private static bool _started;
        /// <summary>
        /// Maps a login to its number of consecutive failures since that login's last success.
        /// </summary>
        private readonly ConcurrentDictionary<string, int> _failedUserAuthCounts = new ConcurrentDictionary<string, int>();
        private readonly ConcurrentDictionary<string, int> _failedAdminAuthCounts = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Keys are changesets reported as Created that have not yet had a later status. The bool
        /// value is always true and is never read.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, bool> _changesets = new ConcurrentDictionary<Guid, bool>();
        /// <summary>
        /// Maps a product code to the logins whose license request failed and who have not consumed
        /// a license since.
        /// </summary>
        private readonly ConcurrentDictionary<int, ConcurrentHashSet<string>> _failedToConsumeLicenseByProduct = new ConcurrentDictionary<int, ConcurrentHashSet<string>>();
        /// <summary>
        /// Only these product codes are reported. License events for any other code are ignored.
        /// </summary>
        private static readonly IReadOnlyDictionary<int, string> ProductLabels = new Dictionary<int, string>
        {
            { 100, "pilot_ice" },
            { 103, "pilot_ice_enterprise" },
            { 101, "pilot_ecm" },
            { 90, "pilot_bim" },
        };
        
        /// <summary>
        /// Running totals of queued messages and queued changed changes. The indexing handlers
        /// adjust them, but the task gauges are set from each event's own QueuedTasksCount.
        /// </summary>
        private readonly IndexQueueState _messagesIndexQueueState = new IndexQueueState();
        private readonly IndexQueueState _changesetsIndexQueueState = new IndexQueueState();
        
        private static readonly Gauge ServerConnectionCount = Metrics
            .CreateGauge("pilot_server_connection_count", "Общее количество подключений к Pilot-Server (любыми клиенсткими приложениями)");
        private static readonly Gauge UserAuthFailedCount = Metrics
            .CreateGauge("pilot_server_user_auth_failed_count", "Количество последовательных неуспешных попыток аутентификации пользователя БД");
        private static readonly Gauge AdministratorAuthFailedCount = Metrics
            .CreateGauge("pilot_server_admin_auth_failed_count", "Количество последовательных неуспешных попыток аутентификации администратора Pilot-Server");
        private static readonly Gauge ChangesetsQueueLength = Metrics
            .CreateGauge("pilot_server_changesets_queue_length", "Количество изменений в очереди на обработку");
        private static readonly Gauge ChangesetsErrors = Metrics
            .CreateGauge("pilot_server_changesets_errors", "Количество не принятых сервером изменений");
        private static readonly Gauge ConsumedLicenses = Metrics
            .CreateGauge("pilot_server_consumed_licenses", "Количество взятых лицензий по продукту", LICENSE_TYPE_LABEL_NAME);
        private static readonly Gauge ConsumeLicenseErrorsCount = Metrics
            .CreateGauge("pilot_server_consume_license_errors", "Количество неуспешных попыток взятия лицензии", LICENSE_TYPE_LABEL_NAME);

        private static readonly Gauge MessagesIndexTasksCount = Metrics
            .CreateGauge("pilot_messages_index_tasks_count", "Колличество задач на индексацию сообщений в очереди");

        private static readonly Gauge ChangesetsIndexTasksCount = Metrics
            .CreateGauge("pilot_changesets_index_tasks_count", "Колличество задач на индексацию изменений в очереди");

        private static readonly Gauge RedisConnectionLostCount = Metrics
            .CreateGauge("pilot_redis_connection_lost_count", " Число потерть соединения с редис");

        private const string STATE_CHANGED_REASON_REDIS_CONNECTION_LOST = "Redis connection lost";
        
        [ImportingConstructor]
        public MetricsApi(IMetricsEvents events)
        {
            // Returns before binding the port a second time and before attaching a second set of
            // handlers to the shared gauges.
            if (_started)
                return;

            var metricServer = new MetricServer(1234);
            metricServer.Start();
            
            // Will configure and start .NET runtime metrics collection.
            DotNetRuntimeStatsBuilder
                .Customize()
                .WithExceptionStats(CaptureLevel.Counters)
                .WithThreadPoolStats(CaptureLevel.Counters)
                .WithSocketStats()
                .StartCollecting();
            
            // The event carries the absolute total, so the gauge is overwritten rather than
            // incremented.
            events.ConnectionCountChanged += (o, e) => { ServerConnectionCount.Set(e.ConnectionCount); };
            events.OnUserAuth += OnUserAuth;
            events.OnAdministratorAuth += OnAdministratorAuth;
            events.OnChangeset += OnChangeset;
            events.LicenseConsumed += OnLicenseConsumed;
            events.LicenseReleased += OnLicenseReleased;
            events.LicenseConsumeError += OnLicenseConsumeError;
            events.DatabaseStateChanged += OnDatabaseStateChanged;
            events.MessagesQueuedForIndex += OnMessagesQueuedForIndex;
            events.MessagesIndexed += OnMessagesIndexed;
            events.ChangesetsQueuedForIndex += OnChangesetsQueuedForIndex;
            events.ChangesetsIndexed += OnChangesetsIndexed;
            _started = true;
        }

        private void OnChangesetsIndexed(object sender, ChangesetIndexedEventArgs e)
        {
            _changesetsIndexQueueState.OnIndexed(e.ChangedChangesCount);
            ChangesetsIndexTasksCount.Set(e.QueuedTasksCount);
        }

        private void OnChangesetsQueuedForIndex(object sender, ChangesetQueuedEventArgs e)
        {
            _changesetsIndexQueueState.OnQueued(e.ChangedChangesCount);
            ChangesetsIndexTasksCount.Set(e.QueuedTasksCount);
        }

        private void OnMessagesIndexed(object sender, MessagesIndexedEventArgs e)
        {
            _messagesIndexQueueState.OnIndexed(e.MessagesCount);
            MessagesIndexTasksCount.Set(e.QueuedTasksCount);
        }

        private void OnMessagesQueuedForIndex(object sender, MessagesQueuedForIndexEventArgs e)
        {
            _messagesIndexQueueState.OnQueued(e.MessagesCount);
            MessagesIndexTasksCount.Set(e.QueuedTasksCount);
        }

        private void OnDatabaseStateChanged(object sender, DatabaseStateChangedEventArgs e)
        {
            // Counts only Inconsistent transitions whose reason equals this exact text. Any other
            // reason, or different letter case, is not counted.
            if (e.DatabaseState == DatabaseState.Inconsistent && e.Reason == STATE_CHANGED_REASON_REDIS_CONNECTION_LOST)
                RedisConnectionLostCount.Inc();
        }

        private void OnUserAuth(object sender, AuthEventArgs e)
        {
            if (e.IsSuccess)
                _failedUserAuthCounts.TryRemove(e.Login, out _);
            else
                _failedUserAuthCounts.AddOrUpdate(e.Login, _ => 1, (_, c) => c + 1);
            // DefaultIfEmpty makes Max return 0 when no login has failures, instead of throwing.
            // Example: a has 3 failures and b has 1, so the gauge is 3. When a succeeds it is
            // removed, and the gauge drops to 1.
            UserAuthFailedCount.Set(_failedUserAuthCounts.Values.DefaultIfEmpty().Max());
        }
        
        private void OnAdministratorAuth(object sender, AuthEventArgs e)
        {
            if (e.IsSuccess)
                _failedAdminAuthCounts.TryRemove(e.Login, out _);
            else
                _failedAdminAuthCounts.AddOrUpdate(e.Login, _ => 1, (_, c) => c + 1);
            // Same rule as for users: the gauge shows the longest current failure streak among
            // administrator logins.
            AdministratorAuthFailedCount.Set(_failedAdminAuthCounts.Values.DefaultIfEmpty().Max());
        }
        
        private void OnChangeset(object sender, ChangesetEventArgs e)
        {
            // TryAdd ignores a repeated Created for the same identity, so it is counted once.
            if (e.Status == ChangesetStatus.Created)
            {
                _changesets.TryAdd(e.ChangesetIdentity, true);
            }
            else if (_changesets.ContainsKey(e.ChangesetIdentity))
            {
                // Any non-Created status ends tracking for that changeset. Only Error also adds to
                // the error gauge, which is never lowered.
                if (e.Status == ChangesetStatus.Error)
                    ChangesetsErrors.Inc();
                _changesets.TryRemove(e.ChangesetIdentity, out _);
            }
            else
            {
                // A status for a changeset never seen as Created changes nothing, and the gauge is
                // not touched.
                return;
            }
            // The gauge equals the number of changesets created but not yet finished.
            ChangesetsQueueLength.Set(_changesets.Count);
        }
        
        private void OnLicenseConsumed(object sender, LicenseEventArgs e)
        {
            if (!ProductLabels.TryGetValue(e.LicenseType, out var productLabelValue))
                return;
            ConsumedLicenses.WithLabels(productLabelValue).Set(e.ConsumedCount);
            
            // A login that was refused earlier and has now consumed a license leaves the refused
            // set. Example: refused {u1, u2} gives a gauge of 2; u1 consumes a license and the
            // gauge becomes 1.
            if (_failedToConsumeLicenseByProduct.TryGetValue(e.LicenseType, out var refusedLogins)
                && refusedLogins.TryRemove(e.Login))
                ConsumeLicenseErrorsCount.WithLabels(productLabelValue).Set(refusedLogins.Count());
        }
        
        private void OnLicenseReleased(object sender, LicenseEventArgs e)
        {
            if (!ProductLabels.TryGetValue(e.LicenseType, out var productLabelValue))
                return;
            // Releasing a license updates only the consumed count. The refused set stays
            // unchanged.
            ConsumedLicenses.WithLabels(productLabelValue).Set(e.ConsumedCount);
        }
        
        private void OnLicenseConsumeError(object sender, LicenseConsumeErrorEventArgs e)
        {
            if (!ProductLabels.TryGetValue(e.LicenseType, out var productLabelValue))
                return;
            // The set for a product is created on that product's first error.
            var refusedLogins = _failedToConsumeLicenseByProduct.GetOrAdd(e.LicenseType, _ => new ConcurrentHashSet<string>());
            // Add returns false for a login already in the set, so the gauge counts distinct
            // refused logins, not attempts. Example: u1 fails twice and the gauge stays at 1.
            if (refusedLogins.Add(e.Login))
                ConsumeLicenseErrorsCount.WithLabels(productLabelValue).Set(refusedLogins.Count());
        }
    }
}

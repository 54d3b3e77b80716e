// Stand-in for Pilot-Server's metrics events: raises the events of the input file.
using System;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Welletec.Pilot.Common;
using Welletec.Pilot.ServerExtensions.SDK;

namespace ServerHost
{
    public class MetricsEvents : IMetricsEvents
    {
        // Raised through Raise, by name.
#pragma warning disable CS0067
        public event EventHandler<ConnectionCountChangedEventArgs> ConnectionCountChanged;
        public event EventHandler<AuthEventArgs> OnUserAuth;
        public event EventHandler<AuthEventArgs> OnAdministratorAuth;
        public event EventHandler<ChangesetEventArgs> OnChangeset;
        public event EventHandler<LicenseEventArgs> LicenseConsumed;
        public event EventHandler<LicenseEventArgs> LicenseReleased;
        public event EventHandler<LicenseConsumeErrorEventArgs> LicenseConsumeError;
        public event EventHandler<DatabaseStateChangedEventArgs> DatabaseStateChanged;
        public event EventHandler<MessagesQueuedForIndexEventArgs> MessagesQueuedForIndex;
        public event EventHandler<MessagesIndexedEventArgs> MessagesIndexed;
        public event EventHandler<ChangesetQueuedEventArgs> ChangesetsQueuedForIndex;
        public event EventHandler<ChangesetIndexedEventArgs> ChangesetsIndexed;
#pragma warning restore CS0067

        /// <summary>Raises the event of this name with event data read from the fields.</summary>
        public void Raise(string name, JObject fields)
        {
            var handlers = GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                ?? throw new ArgumentException($"No metrics event {name}");
            var args = fields.ToObject(handlers.FieldType.GetGenericArguments()[0]);
            ((Delegate)handlers.GetValue(this))?.DynamicInvoke(this, args);
        }
    }
}

// Stand-in for the server SDK's metrics events: what Pilot-Server reports about its work.
using System;
using Welletec.Pilot.Common;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IMetricsEvents
    {
        event EventHandler<ConnectionCountChangedEventArgs> ConnectionCountChanged;
        event EventHandler<AuthEventArgs> OnUserAuth;
        event EventHandler<AuthEventArgs> OnAdministratorAuth;
        event EventHandler<ChangesetEventArgs> OnChangeset;
        event EventHandler<LicenseEventArgs> LicenseConsumed;
        event EventHandler<LicenseEventArgs> LicenseReleased;
        event EventHandler<LicenseConsumeErrorEventArgs> LicenseConsumeError;
        event EventHandler<DatabaseStateChangedEventArgs> DatabaseStateChanged;
        event EventHandler<MessagesQueuedForIndexEventArgs> MessagesQueuedForIndex;
        event EventHandler<MessagesIndexedEventArgs> MessagesIndexed;
        event EventHandler<ChangesetQueuedEventArgs> ChangesetsQueuedForIndex;
        event EventHandler<ChangesetIndexedEventArgs> ChangesetsIndexed;
    }
}

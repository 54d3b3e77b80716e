// Stand-in for the server SDK's metrics event data: changesets queued for the search index.
using System;

namespace Welletec.Pilot.Common
{
    public class ChangesetQueuedEventArgs : EventArgs
    {
        public int ChangedChangesCount { get; set; }
        public int QueuedTasksCount { get; set; }
    }
}

// Stand-in for the server SDK's metrics event data: changesets that the search index took in.
using System;

namespace Welletec.Pilot.Common
{
    public class ChangesetIndexedEventArgs : EventArgs
    {
        public int ChangedChangesCount { get; set; }
        public int QueuedTasksCount { get; set; }
    }
}

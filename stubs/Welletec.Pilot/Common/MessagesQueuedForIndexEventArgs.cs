// Stand-in for the server SDK's metrics event data: messages queued for the search index.
using System;

namespace Welletec.Pilot.Common
{
    public class MessagesQueuedForIndexEventArgs : EventArgs
    {
        public int MessagesCount { get; set; }
        public int QueuedTasksCount { get; set; }
    }
}

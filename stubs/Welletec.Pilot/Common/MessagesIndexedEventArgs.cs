// Stand-in for the server SDK's metrics event data: messages that the search index took in.
using System;

namespace Welletec.Pilot.Common
{
    public class MessagesIndexedEventArgs : EventArgs
    {
        public int MessagesCount { get; set; }
        public int QueuedTasksCount { get; set; }
    }
}

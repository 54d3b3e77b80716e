// Stand-in for the server SDK's metrics event data: the number of open connections.
using System;

namespace Welletec.Pilot.Common
{
    public class ConnectionCountChangedEventArgs : EventArgs
    {
        public int ConnectionCount { get; set; }
    }
}

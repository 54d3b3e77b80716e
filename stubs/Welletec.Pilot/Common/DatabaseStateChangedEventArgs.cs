// Stand-in for the server SDK's metrics event data: the database's new state and why.
using System;

namespace Welletec.Pilot.Common
{
    public class DatabaseStateChangedEventArgs : EventArgs
    {
        public DatabaseState DatabaseState { get; set; }
        public string Reason { get; set; }
    }
}

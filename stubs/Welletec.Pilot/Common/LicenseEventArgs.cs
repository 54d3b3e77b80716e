// Stand-in for the server SDK's metrics event data: a licence taken or given back, and how many of its type are taken.
using System;

namespace Welletec.Pilot.Common
{
    public class LicenseEventArgs : EventArgs
    {
        public int LicenseType { get; set; }
        public int ConsumedCount { get; set; }
        public string Login { get; set; }
    }
}

// Stand-in for the server SDK's metrics event data: a licence that a login could not take.
using System;

namespace Welletec.Pilot.Common
{
    public class LicenseConsumeErrorEventArgs : EventArgs
    {
        public int LicenseType { get; set; }
        public string Login { get; set; }
    }
}

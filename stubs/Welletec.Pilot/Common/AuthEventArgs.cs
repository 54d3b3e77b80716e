// Stand-in for the server SDK's metrics event data: a sign-in and whether it succeeded.
using System;

namespace Welletec.Pilot.Common
{
    public class AuthEventArgs : EventArgs
    {
        public string Login { get; set; }
        public bool IsSuccess { get; set; }
    }
}

// Stand-in for the server SDK's audit event context: who did what, when and from where.
using System;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IBaseEventContext
    {
        string Login { get; }
        EventKind EventKind { get; }
        DateTime ServerDateTime { get; }
        string IpAddress { get; }
    }
}

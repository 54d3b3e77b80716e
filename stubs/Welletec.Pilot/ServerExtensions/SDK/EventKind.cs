// Stand-in for the server SDK's kinds of audit event.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public enum EventKind
    {
        Created,
        Edited,
        Deleted,
        Consumed,
        Released,
        Downloaded,
        LoggedIn
    }
}

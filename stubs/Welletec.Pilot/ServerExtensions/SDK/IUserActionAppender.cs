// Stand-in for the server SDK's audit appender contract: Pilot-Server asks every export of this
// type for an extra audit-log text for each event.
using Welletec.Pilot.DataModifier;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IUserActionAppender
    {
        string ProcessEvent(IModifierBackend backend, IBaseEventContext context);
    }
}

// Stand-in for the server SDK's automation event context: the object that the event happened to.
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IAutomationEventContext
    {
        INObject Source { get; }
    }
}

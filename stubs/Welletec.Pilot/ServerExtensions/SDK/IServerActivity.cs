// Stand-in for the server SDK's activity contract: Pilot-Server composes every export of this type
// and runs the one that an automation event names.
using System.Threading.Tasks;
using Welletec.Pilot.DataModifier;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IServerActivity
    {
        string Name { get; }

        Task RunAsync(IModifierBase modifier, IModifierBackend backend, IServerActivityContext serverActivityContext, IAutomationEventContext automationEventContext);
    }
}

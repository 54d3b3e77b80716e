// Stand-in for the server SDK's metrics contract: Pilot-Server composes every export of this type
// with its IMetricsEvents.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IMetricsApi
    {
    }
}

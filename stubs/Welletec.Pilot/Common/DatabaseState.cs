// Stand-in for the server SDK's database states in the metrics events.
namespace Welletec.Pilot.Common
{
    public enum DatabaseState
    {
        Consistent,
        Inconsistent
    }
}

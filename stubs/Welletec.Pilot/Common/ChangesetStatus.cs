// Stand-in for the server SDK's changeset states in the metrics events.
namespace Welletec.Pilot.Common
{
    public enum ChangesetStatus
    {
        Created,
        Applied,
        Error
    }
}

// Stand-in for the server SDK's audit context of deleted file snapshots.
using System;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface ISnapshotContext : IBaseEventContext
    {
        int DeletedSnapshotsCount { get; }
        Guid ObjectId { get; }
    }
}

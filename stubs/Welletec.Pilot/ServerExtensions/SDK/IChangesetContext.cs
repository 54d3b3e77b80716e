// Stand-in for the server SDK's audit context of a changeset: the object and its changes.
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IChangesetContext : IBaseEventContext
    {
        Guid ObjectId { get; }
        IReadOnlyList<NChange> Changes { get; }
    }
}

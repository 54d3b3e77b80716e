// Stand-in for the client SDK's object, as the objects repository pushes it.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.SDK
{
    public interface IDataObject
    {
        Guid Id { get; }
        string DisplayName { get; }
        IType Type { get; }
        IPerson Creator { get; }
        DateTime Created { get; }
        /// <summary>The type id of each child, by the child's id.</summary>
        IDictionary<Guid, int> TypesByChildren { get; }
        DataState State { get; }
        SynchronizationState SynchronizationState { get; }
    }
}

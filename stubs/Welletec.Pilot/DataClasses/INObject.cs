// Stand-in for the server's data classes: an object as the server holds it.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public interface INObject
    {
        Guid Id { get; }
        int TypeId { get; }
        IReadOnlyDictionary<string, DValue> Attributes { get; }
        IReadOnlyList<NRelation> Relations { get; }
        IReadOnlyList<NChild> Children { get; }
        NFilesSnapshot ActualFileSnapshot { get; }
        IReadOnlyList<NFilesSnapshot> PreviousFileSnapshots { get; }
    }
}

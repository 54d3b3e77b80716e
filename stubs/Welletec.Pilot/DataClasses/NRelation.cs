// Stand-in for the server's data classes: a relation of an object to another; a value, equal to
// another relation with the same fields.
using System;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NRelation(Guid Id, string Name, RelationType Type, Guid TargetId);
}

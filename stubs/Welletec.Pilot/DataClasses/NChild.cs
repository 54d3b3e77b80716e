// Stand-in for the server's data classes: a child of an object.
using System;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NChild(Guid ObjectId, int TypeId);
}

// Stand-in for the server's data classes: the database's metadata.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NMetadata(IReadOnlyList<INUserState> UserStates);
}

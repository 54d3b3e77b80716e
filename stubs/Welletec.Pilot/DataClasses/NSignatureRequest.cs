// Stand-in for the server's data classes: a request to sign a file, and the signs it got.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NSignatureRequest(string Role, bool IsAdvancementRequired, IReadOnlyList<NSign> Signs);
}

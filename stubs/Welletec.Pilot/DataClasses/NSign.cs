// Stand-in for the server's data classes: a sign on a signature request.
using System;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NSign(int PersonId, DateTime Date);
}

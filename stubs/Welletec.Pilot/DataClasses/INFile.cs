// Stand-in for the server's data classes: a file of a snapshot, with its user state and
// signature requests.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public interface INFile
    {
        Guid Id { get; }
        string Name { get; }
        Guid StateId { get; }
        IReadOnlyList<NSignatureRequest> SignatureRequests { get; }
    }
}

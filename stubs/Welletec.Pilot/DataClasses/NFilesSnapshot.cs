// Stand-in for the server's data classes: one version of an object's files.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public sealed record NFilesSnapshot(DateTime Created, IReadOnlyList<INFile> Files);
}

// Stand-in for the share API's names of shared files: the link definition file that every shared
// link object holds, and the archive of the files that people share by link.
using System;

namespace Welletec.Pilot.Server.Api.Shares
{
    public static class FileProvider
    {
        public const string LinkFileName = "LinkDefinition.xml";

        public static readonly Guid PeopleLinkUid = new Guid("0c5a3e2b-6f1d-4c8e-9a47-3b2d1e5f7a90");
    }
}

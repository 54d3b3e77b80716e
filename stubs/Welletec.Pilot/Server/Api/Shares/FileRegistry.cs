// Stand-in for the share API's registry of file archives: every archive it hands out reads the
// file bodies of the stand-in database.
using System;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api.Shares
{
    public class FileRegistry : IDisposable
    {
        public FileArchive GetArchive(Guid uid) => new FileArchive(PilotDatabase.Open());

        public void Dispose()
        {
        }
    }
}

// Stand-in for the share API's file archive: reads a file body of the stand-in database.
using System;
using System.Linq;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api.Shares
{
    public class FileArchive
    {
        private readonly PilotDatabase _database;

        public FileArchive(PilotDatabase database)
        {
            _database = database;
        }

        public byte[] Download(Guid id, long pos, int count)
        {
            var body = _database.GetFileBody(id) ?? throw new FileArchiveException($"No file {id} in the archive");
            return body.Skip((int) pos).Take(count).ToArray();
        }
    }
}

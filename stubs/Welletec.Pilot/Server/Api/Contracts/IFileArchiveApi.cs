// Stand-in for the server API's file archive contract: reads and writes file bodies in chunks.
using System;
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.Server.Api.Contracts
{
    public interface IFileArchiveApi
    {
        byte[] GetFileChunk(Guid id, long pos, int count);
        void PutFileChunk(Guid id, byte[] buffer, long pos);
        long GetFilePosition(Guid id);
        void PutFileInArchive(DFileBody fileBody);
    }
}

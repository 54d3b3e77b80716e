/*
 * Reads a file's whole body in one GetFileChunk call from offset zero, using a newly connected
 * archive API each time.
 */
using System;

namespace PilotShare.Server.Models
{
    class FileLoader : IFileLoader
    {
        public byte[] Download(Guid fileId, long size)
        {
            var remoteServices = new RemoteServices();
            var fileArchiveApi = remoteServices.GetFileArchiveApi();
            return fileArchiveApi.GetFileChunk(fileId, 0, (int) size);
        }
        
    }
}

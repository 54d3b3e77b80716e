/*
 * Downloads a file's bytes by id, reading the given number of bytes.
 */
using System;

namespace PilotShare.Server.Models
{
    public interface IFileLoader
    {
        byte[] Download(Guid fileId, long size);
    }
}

/*
 * Returns a link's files zipped as bytes after checking the password.
 */
using System;
using System.Threading.Tasks;

namespace PilotShare.Server.Models
{
    public interface IFileLoaderService
    {
        Task<byte[]> LoadFilesAsync(Guid linkId, string password);
    }
}

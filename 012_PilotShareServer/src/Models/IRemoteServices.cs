/*
 * Hands out connected server and file archive API instances.
 */
using Welletec.Pilot.Server.Api.Contracts;

namespace PilotShare.Server.Models
{
    interface IRemoteServices
    {
        IServerApi GetServerApi();
        IFileArchiveApi GetFileArchiveApi();
    }
}

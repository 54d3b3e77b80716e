/*
 * Each call builds and connects a new ServerApiWrapper; the caller owns it and decides when to
 * dispose it.
 */
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.Server.Api.Contracts;

namespace PilotShare.Server.Models
{
    class RemoteServices : IRemoteServices
    {
        public IServerApi GetServerApi()
        {
            var api = new ServerApiWrapper();
            api.Connect();
            return api;
        }

        public IFileArchiveApi GetFileArchiveApi()
        {
            var api = new ServerApiWrapper();
            api.Connect();
            return api;
        }
    }
}

/*
 * Reports both version strings as constants fixed in the getters; Startup registers this class as
 * a typed HttpClient client.
 */
using System.Net.Http;
using System.Text.Json;

namespace PilotShare.Server.Models
{
    public class ServerVersionInfoService : IServerVersionInfoService
    {
        public ServerVersionInfoService(HttpClient httpClient)
        {
        }

        public string PilotServerVersion
        {
            get { return "3.0.2.1014"; }
        }

        public string PilotShareServerVersion
        {
            get { return "2.0.2.1005"; }
        }
    }
}

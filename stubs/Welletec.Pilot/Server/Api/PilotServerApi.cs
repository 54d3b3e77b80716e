// Stand-in for the maker's API of Pilot-Server over a signed-in ServerConnection; the server's
// notifications go to the callback handed to Start.
using Welletec.Pilot.Server.Api.Contracts;

namespace Welletec.Pilot.Server.Api
{
    public class PilotServerApi
    {
        public CommonServerApi CommonServerApi { get; private set; }
        public SearchServiceApi SearchService { get; private set; }

        public void Start(IServerCallback callback, ServerConnection connection)
        {
            CommonServerApi = new CommonServerApi(connection.Database);
            SearchService = new SearchServiceApi(connection.Database, callback);
        }
    }
}

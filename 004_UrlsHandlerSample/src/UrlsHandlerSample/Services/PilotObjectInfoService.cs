/*
 * Holds the single HTTP client used to reach the server. Connect creates and authenticates it, and
 * every later object lookup or handler registration goes through GetClient, which throws until
 * Connect has run.
 */
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.Server.Api.Contracts;

namespace UrlsHandlerSample.Services
{
    internal class PilotObjectInfoService : IPilotObjectInfoService, IPilotServiceConnector, IDisposable
    {
        private HttpPilotClient? _serverClient;

        public Task<DObject> GetObjectInfo(Guid id)
        {
            // Requests a one-id batch and takes its first result; a failed request or an empty
            // result surfaces as an exception from the continuation.
            return GetClient().GetObjectsAsync(new RequestArguments() { Ids = new[] { id } }).ContinueWith(x => x.Result.First());
        }

        public async Task Connect(string serverUrl, string databaseName, string login, string password, int license)
        {
            var credentials = new Credentials { Login = login, Password = password };

            // An https address gets a client built with an explicit HttpClientHandler.
            if (serverUrl.StartsWith("https://"))
            {
                _serverClient = new HttpPilotClient(new HttpClientHandler());
            }
            else
            {
                _serverClient = new HttpPilotClient();
            }

            await _serverClient.AuthenticateUsingLicenseTypeAsync(serverUrl, credentials, databaseName, license);
        }

        public void Dispose()
        {
            _serverClient?.Dispose();
        }

        public HttpPilotClient GetClient()
        {
            return _serverClient ?? throw new Exception("Client is null. Call method \"Connect\"");
        }
    }
}

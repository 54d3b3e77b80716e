using Welletec.Pilot.Server.Api;

namespace UrlsHandlerSample.Services
{
    public interface IPilotServiceConnector
    {
        /// <summary>
        /// Connects to one database on the server with a login and license code.
        /// </summary>
        Task Connect(string serverUrl, string databaseName, string login, string password, int license);

        HttpPilotClient GetClient();
    }
}

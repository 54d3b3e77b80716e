/*
 * Registers a named callback URL handler on the server through the connector's client, so a
 * connect must have happened first.
 */
namespace UrlsHandlerSample.Services
{
    internal class PilotRegisterService : IPilotRegisterService
    {
        private readonly IPilotServiceConnector _connector;

        /// <summary>
        /// The connector is the app-wide singleton, so this scoped service sees its current client.
        /// </summary>
        public PilotRegisterService(IPilotServiceConnector connector)
        {
            _connector = connector;
        }

        public void RegisterHandler(string name, Uri callbackUri)
        {
            _connector.GetClient().RegisterUrlHandler(name, callbackUri);
        }

        public void UnregisterHandler(string name)
        {
        }

        public void UnregisterAll()
        {
        }
    }
}

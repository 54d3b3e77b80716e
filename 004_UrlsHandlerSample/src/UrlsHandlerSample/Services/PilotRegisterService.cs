namespace UrlsHandlerSample.Services
{
    internal class PilotRegisterService : IPilotRegisterService
    {
        public void RegisterHandler(string name, Uri callbackUri)
        {
        }

        public void UnregisterHandler(string name)
        {
        }

        public void UnregisterAll()
        {
        }
    }
}

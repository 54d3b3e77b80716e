namespace UrlsHandlerSample.Services
{
    public interface IPilotRegisterService
    {
        /// <summary>
        /// Handlers are keyed by name; UnregisterHandler takes the same name.
        /// </summary>
        void RegisterHandler(string name, Uri callbackUri);

        void UnregisterHandler(string name);

        void UnregisterAll();
    }
}

namespace UrlsHandlerSample.Services
{
    public interface IServerAddressProvider
    {
        IEnumerable<string> Addresses { get; }

        /// <summary>
        /// Addresses are plain strings; nothing here checks their form.
        /// </summary>
        void SetAddresses(IEnumerable<string> addresses);
    }
}

/*
 * Keeps a replaceable list of address strings.
 */
namespace UrlsHandlerSample.Services
{
    internal class ServerAddressProvider : IServerAddressProvider
    {
        private readonly List<string> _addresses = new();

        public IEnumerable<string> Addresses => _addresses;

        public void SetAddresses(IEnumerable<string> addresses)
        {
            // Clearing first makes each call replace, not append to, the list that Addresses
            // exposes.
            _addresses.Clear();
            _addresses.AddRange(addresses);
        }
    }
}

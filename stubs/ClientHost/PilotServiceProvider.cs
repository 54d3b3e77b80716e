// Stand-in for the desktop client's service provider: hands out the stand-in client services.
using System.Collections.Generic;
using System.Linq;
using Welletec.Pilot.SDK;

namespace ClientHost
{
    public class PilotServiceProvider : IPilotServiceProvider
    {
        private readonly object[] _services;

        public PilotServiceProvider(params object[] services)
        {
            _services = services;
        }

        public IEnumerable<T> GetServices<T>() => _services.OfType<T>();
    }
}

// Stand-in for the client SDK's service provider: the client hands it to plug-ins, which ask it
// for the client's services.
using System.Collections.Generic;

namespace Welletec.Pilot.SDK
{
    public interface IPilotServiceProvider
    {
        IEnumerable<T> GetServices<T>();
    }
}

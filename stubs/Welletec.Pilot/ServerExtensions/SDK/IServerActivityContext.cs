// Stand-in for the server SDK's activity context: the parameters that the automation gives the
// activity (strings, numbers, or JSON objects).
using System.Collections.Generic;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IServerActivityContext
    {
        IReadOnlyDictionary<string, object> Params { get; }
    }
}

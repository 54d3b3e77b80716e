// Stand-in for the maker's transport form of a server-side exception.
namespace Welletec.Pilot.Transport
{
    public class ProtoExceptionInfo
    {
    }
}

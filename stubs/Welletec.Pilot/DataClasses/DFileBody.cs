// Stand-in for the server API's data class DFileBody, named by the API's signatures.
namespace Welletec.Pilot.DataClasses
{
    public class DFileBody
    {
    }
}

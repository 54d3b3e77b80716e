// Stand-in for the server API's data class DPerson, named by the API's signatures.
namespace Welletec.Pilot.DataClasses
{
    public class DPerson
    {
    }
}

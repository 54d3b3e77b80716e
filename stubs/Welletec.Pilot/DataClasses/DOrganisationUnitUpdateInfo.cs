// Stand-in for the server API's data class DOrganisationUnitUpdateInfo, named by the API's signatures.
namespace Welletec.Pilot.DataClasses
{
    public class DOrganisationUnitUpdateInfo
    {
    }
}

// Stand-in for the maker's change set of organisation units, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class OrganisationUnitChangeset
    {
    }
}

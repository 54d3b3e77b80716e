// Stand-in for the maker's change set of the metadata (types), as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class DMetadataChangeset
    {
    }
}

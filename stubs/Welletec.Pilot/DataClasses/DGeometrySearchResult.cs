// Stand-in for the maker's result of a geometry search, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class DGeometrySearchResult
    {
    }
}

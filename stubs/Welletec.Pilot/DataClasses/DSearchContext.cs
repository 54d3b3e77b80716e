// Stand-in for the maker's search request: the query whose hits the server reports.
namespace Welletec.Pilot.DataClasses
{
    public class DSearchContext
    {
        public QueryRowGroup Query { get; set; }
    }
}

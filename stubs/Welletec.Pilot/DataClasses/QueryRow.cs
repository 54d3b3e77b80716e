// Stand-in for the maker's search condition on one field (a system field or an attribute name).
namespace Welletec.Pilot.DataClasses
{
    public class QueryRow
    {
        public string Field { get; set; }
        public DValue RangeStart { get; set; }
    }
}

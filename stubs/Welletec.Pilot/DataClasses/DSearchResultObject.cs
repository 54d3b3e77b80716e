// Stand-in for the maker's search hit: a found object as a search result names it.
namespace Welletec.Pilot.DataClasses
{
    public class DSearchResultObject
    {
        public string DisplayName { get; set; }
        public string TypeName { get; set; }
    }
}

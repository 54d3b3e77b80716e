// Stand-in for the maker's value of a field as Pilot-Server takes it in queries.
namespace Welletec.Pilot.DataClasses
{
    public class DValue
    {
        public object Value { get; set; }
    }
}

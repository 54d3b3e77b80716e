// Stand-in for the maker's object type of Pilot-Server's metadata.
namespace Welletec.Pilot.DataClasses
{
    public class DType
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}

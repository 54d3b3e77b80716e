// Stand-in for the maker's object of Pilot-Server as its remote API hands it out.
namespace Welletec.Pilot.DataClasses
{
    public class DObject
    {
        public DObjectTitle Title { get; set; }
    }
}

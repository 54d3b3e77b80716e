// Stand-in for the maker's change set of objects, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class DChangeset
    {
    }
}

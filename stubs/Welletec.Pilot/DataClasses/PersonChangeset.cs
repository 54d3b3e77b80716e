// Stand-in for the maker's change set of people, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class PersonChangeset
    {
    }
}

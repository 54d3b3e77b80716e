// Stand-in for the maker's person of Pilot-Server, as a sign-in hands it out.
namespace Welletec.Pilot.DataClasses
{
    public class DPerson
    {
    }
}

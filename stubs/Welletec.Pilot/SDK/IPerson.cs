// Stand-in for the client SDK's person.
namespace Welletec.Pilot.SDK
{
    public interface IPerson
    {
        string Login { get; }
    }
}

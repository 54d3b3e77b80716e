// Stand-in for the client SDK's person.
namespace Welletec.Pilot.SDK
{
    public interface IPerson
    {
        int Id { get; }
        string Login { get; }
    }
}

// Stand-in for the server's data classes: a person.
namespace Welletec.Pilot.DataClasses
{
    public interface INPerson
    {
        int Id { get; }
        string Login { get; }
        string DisplayName { get; }
    }
}

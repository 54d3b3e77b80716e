// Stand-in for the server's data classes: a person.
namespace Welletec.Pilot.DataClasses
{
    public interface INPerson
    {
        string Login { get; }
        string DisplayName { get; }
    }
}

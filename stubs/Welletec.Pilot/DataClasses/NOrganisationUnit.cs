// Stand-in for the server's data classes: an organisation unit or position.
namespace Welletec.Pilot.DataClasses
{
    public sealed record NOrganisationUnit(string Title);
}

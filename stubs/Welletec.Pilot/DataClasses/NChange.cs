// Stand-in for the server's data classes: one change of a changeset, the object before and after
// it (Old is null for a creation).
namespace Welletec.Pilot.DataClasses
{
    public sealed record NChange(INObject Old, INObject New);
}

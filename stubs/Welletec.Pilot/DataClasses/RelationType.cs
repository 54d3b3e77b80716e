// Stand-in for the server's data classes: the kinds of relation.
namespace Welletec.Pilot.DataClasses
{
    public enum RelationType
    {
        CUSTOM,
        ERRAND
    }
}

// Stand-in for the maker's names of the fields that every object has, for search queries.
namespace Welletec.Pilot.DataClasses
{
    public static class SystemFields
    {
        public const string TypeId = "TypeId";
    }
}

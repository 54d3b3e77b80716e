// Stand-in for the BIM client SDK's names of the BIM objects' attributes.
namespace Welletec.Pilot.Bim.SDK
{
    public static class AttributeNames
    {
        public const string Name = "name";
        /// <summary>A search set's conditions, as the search set serializer writes them.</summary>
        public const string SearchRequest = "bim_searchRequest";
    }
}

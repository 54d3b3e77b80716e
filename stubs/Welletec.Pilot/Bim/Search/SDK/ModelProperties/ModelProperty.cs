// Stand-in for the BIM search SDK's properties that every model element has.
namespace Welletec.Pilot.Bim.Search.SDK.ModelProperties
{
    public static class ModelProperty
    {
        public static readonly SearchProperty ModelPartId = new SearchProperty("ModelPartId", "Element", PropertyDataType.Guid);

        /// <summary>The element's entity type, e.g. IfcProject.</summary>
        public static readonly SearchProperty Type = new SearchProperty("Type", "Element");
    }
}

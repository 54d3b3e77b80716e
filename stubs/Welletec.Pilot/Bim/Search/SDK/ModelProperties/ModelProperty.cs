// Stand-in for the BIM search SDK's properties that every model element has.
namespace Welletec.Pilot.Bim.Search.SDK.ModelProperties
{
    public static class ModelProperty
    {
        public static readonly SearchProperty ModelPartId = new SearchProperty("ModelPartId", "Element", PropertyDataType.Guid);
    }
}

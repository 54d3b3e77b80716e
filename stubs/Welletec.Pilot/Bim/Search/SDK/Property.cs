// Stand-in for the BIM search SDK's entry point to the properties that a search set compares.
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;

namespace Welletec.Pilot.Bim.Search.SDK
{
    public static class Property
    {
        public static SearchProperty WithName(string name, string categoryName, PropertyDataType dataType = PropertyDataType.String)
        {
            return new SearchProperty(name, categoryName, dataType);
        }

        public static SearchProperty ModelPartId => ModelProperty.ModelPartId;

        /// <summary>The element's entity type, e.g. IfcProject.</summary>
        public static SearchProperty Type { get; } = new SearchProperty("Type", "Element");
    }
}

// Stand-in for the BIM search SDK's data types of a model property.
namespace Welletec.Pilot.Bim.Search.SDK.ModelProperties
{
    public enum PropertyDataType
    {
        String,
        Double,
        DateTime,
        Guid
    }
}

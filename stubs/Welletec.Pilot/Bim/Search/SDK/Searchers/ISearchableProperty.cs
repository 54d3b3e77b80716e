// Stand-in for the BIM search SDK's description of a property that a model can be searched by.
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;

namespace Welletec.Pilot.Bim.Search.SDK.Searchers
{
    public interface ISearchableProperty
    {
        string CategoryName { get; }
        string Name { get; }
        PropertyDataType DataType { get; }
    }
}

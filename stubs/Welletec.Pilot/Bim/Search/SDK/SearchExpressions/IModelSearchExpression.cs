// Stand-in for the BIM search SDK's search expression: one property compared with one value.
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;

namespace Welletec.Pilot.Bim.Search.SDK.SearchExpressions
{
    public interface IModelSearchExpression
    {
        SearchProperty Property { get; }
        ComparisonOperator Comparison { get; }
        /// <summary>Null for Defined and NotDefined.</summary>
        object Value { get; }
    }
}

// Stand-in for the BIM search SDK's search expression that a property's comparisons make.
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;

namespace Welletec.Pilot.Bim.Search.SDK.SearchExpressions
{
    public class ModelSearchExpression : IModelSearchExpression
    {
        public ModelSearchExpression(SearchProperty property, ComparisonOperator comparison, object value)
        {
            Property = property;
            Comparison = comparison;
            Value = value;
        }

        public SearchProperty Property { get; }
        public ComparisonOperator Comparison { get; }
        public object Value { get; }
    }
}

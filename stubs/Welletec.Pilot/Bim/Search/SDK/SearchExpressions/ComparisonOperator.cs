// Stand-in for the BIM search SDK's comparisons of a search expression.
namespace Welletec.Pilot.Bim.Search.SDK.SearchExpressions
{
    public enum ComparisonOperator
    {
        Equal,
        NotEqual,
        Contains,
        NotContains,
        Wildcard,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        /// <summary>The element has the property, whatever its value.</summary>
        Defined,
        NotDefined
    }
}

/*
 * Value type of a row's property; it decides how ToSearchExpression compares the value.
 */
namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public enum SearchExpressionPropertyKind
    {
        String,
        DateTime,
        Double,
        Lookup,
    }
}

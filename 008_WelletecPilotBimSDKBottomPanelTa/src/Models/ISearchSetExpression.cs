/*
 * One search condition row; PropertyName holds the category, splitter and property, and Expression
 * holds the value or a chosen ModelPartSelection.
 */
namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public interface ISearchSetExpression
    {
        LogicalOperator LogicalOperation { get; set; }
        string PropertyName { get; set; }
        EqualityOperator Operator { get; set; }
        object Expression { get; set; }
        SearchExpressionPropertyKind Kind { get; set; }

        bool IsValid();
    }
}

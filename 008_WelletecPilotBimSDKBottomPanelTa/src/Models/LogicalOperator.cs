/*
 * Row connector; consecutive Or rows are grouped together, and And rows stand alone.
 */
namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public enum LogicalOperator
    {
        And,
        Or
    }
}

/*
 * Comparison a search row applies; Defined ignores the row's value.
 */
namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public enum EqualityOperator
    {
        Equal,
        GreaterOrEqual,
        LessOrEqual,
        Defined,
    }
}

// Stand-in for the BIM search SDK's operator that joins the expressions and groups of a group.
namespace Welletec.Pilot.Bim.Search.SDK
{
    public enum SearchSetLogicalOperator
    {
        And,
        Or
    }
}

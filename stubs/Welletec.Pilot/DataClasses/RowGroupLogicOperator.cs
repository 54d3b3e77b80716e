// Stand-in for the maker's logic operator that joins the rows of a search query.
namespace Welletec.Pilot.DataClasses
{
    public enum RowGroupLogicOperator
    {
        And,
        Or
    }
}

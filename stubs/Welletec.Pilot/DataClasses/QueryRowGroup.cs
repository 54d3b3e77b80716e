// Stand-in for the maker's search query: rows joined by a logic operator.
namespace Welletec.Pilot.DataClasses
{
    public class QueryRowGroup
    {
        public RowGroupLogicOperator Operator { get; set; }
        public QueryRow[] Rows { get; set; }
    }
}

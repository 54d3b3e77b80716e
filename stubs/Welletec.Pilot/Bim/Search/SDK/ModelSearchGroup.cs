// Stand-in for the BIM search SDK's group of a search set: its expressions and nested groups,
// joined by its grouping operator.
using System.Collections.Generic;
using Welletec.Pilot.Bim.Search.SDK.SearchExpressions;

namespace Welletec.Pilot.Bim.Search.SDK
{
    public class ModelSearchGroup
    {
        public ModelSearchGroup(SearchSetLogicalOperator groupingOperator)
        {
            GroupingOperator = groupingOperator;
        }

        public SearchSetLogicalOperator GroupingOperator { get; }

        public List<IModelSearchExpression> Expressions { get; } = new List<IModelSearchExpression>();

        public List<ModelSearchGroup> Groups { get; } = new List<ModelSearchGroup>();
    }
}

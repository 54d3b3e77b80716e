// Stand-in for the BIM search SDK's builder of the expressions that go into one group.
using System.Collections.Generic;
using Welletec.Pilot.Bim.Search.SDK.SearchExpressions;

namespace Welletec.Pilot.Bim.Search.SDK.Builders
{
    public class ModelSearchExpressionsBuilder
    {
        internal List<IModelSearchExpression> Expressions { get; } = new List<IModelSearchExpression>();

        public static ModelSearchExpressionsBuilder CreateBuilder() => new ModelSearchExpressionsBuilder();

        public ModelSearchExpressionsBuilder AddExpression(IModelSearchExpression expression)
        {
            Expressions.Add(expression);
            return this;
        }
    }
}

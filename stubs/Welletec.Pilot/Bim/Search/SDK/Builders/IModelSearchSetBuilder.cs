// Stand-in for the BIM search SDK's builder of a search set, working on one group of the set.
namespace Welletec.Pilot.Bim.Search.SDK.Builders
{
    public interface IModelSearchSetBuilder
    {
        /// <summary>Adds the expressions to this builder's group.</summary>
        IModelSearchSetBuilder AddExpressions(ModelSearchExpressionsBuilder expressions);

        /// <summary>Nests a new group in this builder's group; the builder returned works on it.</summary>
        IModelSearchSetBuilder NewGroup(SearchSetLogicalOperator groupingOperator);

        /// <summary>The whole set, from its root group.</summary>
        ModelSearchSet Build();
    }
}

// Stand-in for the BIM search SDK's search set builder.
namespace Welletec.Pilot.Bim.Search.SDK.Builders
{
    public class ModelSearchSetBuilder : IModelSearchSetBuilder
    {
        private readonly ModelSearchSet _searchSet;
        private readonly ModelSearchGroup _group;

        private ModelSearchSetBuilder(ModelSearchSet searchSet, ModelSearchGroup group)
        {
            _searchSet = searchSet;
            _group = group;
        }

        public static IModelSearchSetBuilder CreateBuilder(SearchSetLogicalOperator groupingOperator = SearchSetLogicalOperator.And)
        {
            var searchSet = new ModelSearchSet(new ModelSearchGroup(groupingOperator));
            return new ModelSearchSetBuilder(searchSet, searchSet.RootGroup);
        }

        public IModelSearchSetBuilder AddExpressions(ModelSearchExpressionsBuilder expressions)
        {
            _group.Expressions.AddRange(expressions.Expressions);
            return this;
        }

        public IModelSearchSetBuilder NewGroup(SearchSetLogicalOperator groupingOperator)
        {
            var group = new ModelSearchGroup(groupingOperator);
            _group.Groups.Add(group);
            return new ModelSearchSetBuilder(_searchSet, group);
        }

        public ModelSearchSet Build() => _searchSet;
    }
}

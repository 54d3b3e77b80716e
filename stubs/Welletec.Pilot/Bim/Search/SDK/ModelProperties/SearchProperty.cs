// Stand-in for the BIM search SDK's property of a model element, with the comparisons that turn it
// into search expressions.
using Welletec.Pilot.Bim.Search.SDK.SearchExpressions;

namespace Welletec.Pilot.Bim.Search.SDK.ModelProperties
{
    public class SearchProperty
    {
        public SearchProperty(string name, string categoryName, PropertyDataType dataType = PropertyDataType.String)
        {
            Name = name;
            CategoryName = categoryName;
            DataType = dataType;
        }

        public string Name { get; }
        public string CategoryName { get; }
        public PropertyDataType DataType { get; }

        public IModelSearchExpression EqualTo(object value) => Compare(ComparisonOperator.Equal, value);
        public IModelSearchExpression NotEqualTo(object value) => Compare(ComparisonOperator.NotEqual, value);
        public IModelSearchExpression Contains(string value) => Compare(ComparisonOperator.Contains, value);
        public IModelSearchExpression NotContains(string value) => Compare(ComparisonOperator.NotContains, value);
        public IModelSearchExpression Wildcard(string value) => Compare(ComparisonOperator.Wildcard, value);
        public IModelSearchExpression GreaterThan(double value) => Compare(ComparisonOperator.GreaterThan, value);
        public IModelSearchExpression GreaterThanOrEqual(double value) => Compare(ComparisonOperator.GreaterThanOrEqual, value);
        public IModelSearchExpression LessThan(double value) => Compare(ComparisonOperator.LessThan, value);
        public IModelSearchExpression LessThanOrEqual(double value) => Compare(ComparisonOperator.LessThanOrEqual, value);
        public IModelSearchExpression Defined() => Compare(ComparisonOperator.Defined, null);
        public IModelSearchExpression NotDefined() => Compare(ComparisonOperator.NotDefined, null);

        /// <summary>The property's key: its category and name, joined by ###.</summary>
        public override string ToString() => CategoryName + "###" + Name;

        private IModelSearchExpression Compare(ComparisonOperator comparison, object value)
        {
            return new ModelSearchExpression(this, comparison, value);
        }
    }
}

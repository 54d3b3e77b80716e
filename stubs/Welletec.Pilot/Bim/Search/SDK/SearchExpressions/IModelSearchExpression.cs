// Stand-in for the BIM search SDK's search expression: one property compared with one value.
namespace Welletec.Pilot.Bim.Search.SDK.SearchExpressions
{
    public interface IModelSearchExpression
    {
    }
}

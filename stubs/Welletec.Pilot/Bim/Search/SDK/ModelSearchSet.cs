// Stand-in for the BIM search SDK's search set, as its builder builds it: a tree of groups.
namespace Welletec.Pilot.Bim.Search.SDK
{
    public class ModelSearchSet
    {
        public ModelSearchSet(ModelSearchGroup rootGroup)
        {
            RootGroup = rootGroup;
        }

        public ModelSearchGroup RootGroup { get; }
    }
}

// Stand-in for the BIM client SDK's names of the BIM object types.
namespace Welletec.Pilot.Bim.SDK
{
    public static class TypeNames
    {
        public const string ModelPart = "bim_modelPart";
        public const string RemarksFolder = "bim_remarksFolder";
        public const string SearchSet = "bim_searchSet";
        public const string SearchSetFolder = "bim_searchSetFolder";
    }
}

// Stand-in for one property of an element in the BIM client's model storage.
namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IProperty
    {
        string Name { get; }
        string Value { get; }
        string Unit { get; }
    }
}

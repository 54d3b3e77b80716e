// Stand-in for an element of the BIM client's model storage.
namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IModelElement
    {
        IModelElementId Id { get; }
        string Name { get; }
        string Type { get; }
    }
}

// Stand-in for a placed, coloured use of a mesh by an element in the BIM client's model storage.
using System.Numerics;

namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IMeshInstance
    {
        IMeshDefinitionId MeshDefinitionId { get; }
        Color Color { get; }
        Matrix4x4 Placement { get; }
    }
}

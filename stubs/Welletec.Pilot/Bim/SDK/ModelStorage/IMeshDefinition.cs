// Stand-in for a mesh of the BIM client's model storage: coordinates and normals three per
// vertex, indices three per triangle.
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IMeshDefinition
    {
        IReadOnlyList<float> Vertices { get; }
        IReadOnlyList<float> Normals { get; }
        IReadOnlyList<int> Indices { get; }
        IReadOnlyList<int> EdgeIndices { get; }
    }
}

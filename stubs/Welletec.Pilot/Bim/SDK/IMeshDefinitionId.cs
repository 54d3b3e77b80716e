// Stand-in for the BIM client SDK's mesh definition id: a mesh and the model part that holds it.
using System;

namespace Welletec.Pilot.Bim.SDK
{
    public interface IMeshDefinitionId
    {
        Guid MeshId { get; }
        Guid ModelPartId { get; }
    }
}

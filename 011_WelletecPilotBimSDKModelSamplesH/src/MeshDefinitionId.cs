/*
 * Immutable pair of a mesh GUID and a model part GUID, which Parsers builds only after both
 * strings parse as GUIDs.
 */
namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers
{
    using System;

    public class MeshDefinitionId : IMeshDefinitionId
    {
        public Guid MeshId { get; }
        public Guid ModelPartId { get; }

        public MeshDefinitionId(
            Guid meshId,
            Guid modelPartId)
        {
            this.MeshId = meshId;
            this.ModelPartId = modelPartId;
        }
    }
}

/*
 * Immutable pair of an element GUID and a model part GUID, created by Parsers once both strings
 * parse.
 */
namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers
{
    using System;

    public class ModelElementId : IModelElementId
    {
        public Guid ElementId { get; }
        public Guid ModelPartId { get; }

        public ModelElementId(Guid elementId, Guid modelPartId)
        {
            this.ElementId = elementId;
            this.ModelPartId = modelPartId;
        }
    }
}

// Stand-in for the BIM client SDK's element id: an element and the model part that holds it.
using System;

namespace Welletec.Pilot.Bim.SDK
{
    public interface IModelElementId
    {
        Guid ElementId { get; }
        Guid ModelPartId { get; }
    }
}

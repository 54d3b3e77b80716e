// Stand-in for a named set of an element's properties in the BIM client's model storage.
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IPropertySet
    {
        string Name { get; }
        string Type { get; }
        IEnumerable<IProperty> Properties { get; }
    }
}

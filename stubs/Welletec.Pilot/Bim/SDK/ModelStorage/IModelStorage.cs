// Stand-in for the BIM client's model storage: the versions, elements, properties and meshes of
// one model, which the client loads in the background and reports through Loaded.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IModelStorage : IDisposable
    {
        event EventHandler Loaded;

        bool IsLoaded { get; }

        IEnumerable<DateTime> GetVersions();

        IEnumerable<Guid> GetModelPartsIds();

        IEnumerable<IModelElement> LoadRootElements(DateTime version);

        IEnumerable<IModelElement> LoadElements(Guid modelPartId, DateTime version);

        /// <summary>Null when the element is not in this version.</summary>
        IModelElement LoadElement(IModelElementId id, DateTime version);

        IEnumerable<IModelElement> LoadChildElements(IModelElementId id, DateTime version);

        IEnumerable<IPropertySet> LoadElementProperties(IModelElementId id, DateTime version);

        IEnumerable<IMeshInstance> LoadElementMeshInstances(IModelElementId id, DateTime version);

        /// <summary>Null when there is no such mesh.</summary>
        IMeshDefinition LoadMeshDefinition(IMeshDefinitionId id);
    }
}

// Stand-in for the BIM client's model storage provider, a service that the client hands to
// plug-ins through IPilotServiceProvider.
using System;

namespace Welletec.Pilot.Bim.SDK.ModelStorage
{
    public interface IModelStorageProvider
    {
        /// <summary>The storage of the model with this id; null when it can't be had.</summary>
        IModelStorage GetStorage(Guid modelId);
    }
}

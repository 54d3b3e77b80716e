// Stand-in for the BIM client's search manager, which the client hands to plug-ins through
// IPilotServiceProvider: it gives the search service of a model.
using System;
using System.Threading.Tasks;

namespace Welletec.Pilot.Bim.SDK.Search
{
    public interface IModelSearchManager
    {
        /// <summary>Null when the model can't be searched.</summary>
        Task<IModelSearchService> GetModelSearchServiceAsync(Guid modelId);
    }
}

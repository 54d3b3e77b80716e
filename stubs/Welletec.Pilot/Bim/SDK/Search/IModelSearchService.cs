// Stand-in for the BIM client's search service of one model: finds the elements that a search set
// matches.
using System;
using System.Collections.Generic;
using Welletec.Pilot.Bim.Search.SDK;
using Welletec.Pilot.Bim.Search.SDK.Searchers;

namespace Welletec.Pilot.Bim.SDK.Search
{
    public interface IModelSearchService : IDisposable
    {
        /// <summary>At most maxCount elements that the set matches.</summary>
        IEnumerable<IModelElementId> Search(ModelSearchSet searchSet, int maxCount);

        /// <summary>The properties that the model's elements can be searched by.</summary>
        IEnumerable<ISearchableProperty> GetSearchProperties();
    }
}

// Stand-in for the maker's batch of search hits that the server reports through IServerCallback.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public class DSearchResult
    {
        public List<DSearchResultObject> Objects { get; set; }
    }
}

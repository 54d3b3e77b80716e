// Stand-in for the desktop client's search service: searches the objects of the stand-in database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Welletec.Pilot.SDK;
using Welletec.Pilot.StandIn;

namespace ClientHost
{
    public class SearchService : ISearchService
    {
        private readonly PilotDatabase _database;

        public SearchService(PilotDatabase database)
        {
            _database = database;
        }

        public IObservable<ISearchResult> SearchByType(int typeId)
        {
            return Observable.Defer(() => Observable.Return<ISearchResult>(
                new SearchResult(_database.Objects.Where(o => o.TypeId == typeId).Select(o => o.Id).ToList())));
        }

        private record SearchResult(IList<Guid> Result) : ISearchResult;
    }
}

// Stand-in for the client SDK's search service: searches the server's objects.
using System;

namespace Welletec.Pilot.SDK
{
    public interface ISearchService
    {
        /// <summary>Searches the objects of a type; pushes the result when the search is done.</summary>
        IObservable<ISearchResult> SearchByType(int typeId);
    }
}

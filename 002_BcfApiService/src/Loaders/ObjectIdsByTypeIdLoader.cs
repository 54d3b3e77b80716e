using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;

namespace BcfApiService.Loaders
{
	/// <summary>
	/// Loads the ids of every object of a type: the first result of the search.
	/// </summary>
	public class ObjectIdsByTypeIdLoader
	{
		private readonly ISearchService _searchService;

		public ObjectIdsByTypeIdLoader(ISearchService searchService)
		{
			_searchService = searchService;
		}

		public Task<ISearchResult> Load(int typeId)
		{
			return _searchService.SearchByType(typeId).FirstAsync().ToTask();
		}
	}
}

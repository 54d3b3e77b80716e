using Welletec.Pilot.SDK;

namespace BcfApiService.Loaders
{
	public class PersonLoader
	{
		private readonly IObjectsRepository _objectsRepository;

		public PersonLoader(IObjectsRepository objectsRepository)
		{
			_objectsRepository = objectsRepository;
		}

		/// <summary>
		/// Passes the id straight to the repository; nothing is cached or checked here.
		/// </summary>
		public IPerson LoadPerson(int id)
		{
			return _objectsRepository.GetPerson(id);
		}
	}
}

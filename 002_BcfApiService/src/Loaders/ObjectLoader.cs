using System;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;

namespace BcfApiService.Loaders
{
	/// <summary>
	/// Loads one object: the first push of the object's subscription in which it exists.
	/// </summary>
	public class ObjectLoader
	{
		private readonly IObjectsRepository _objectsRepository;

		public ObjectLoader(IObjectsRepository objectsRepository)
		{
			_objectsRepository = objectsRepository;
		}

		/// <summary>
		/// A timeout in milliseconds; 0 waits without limit. The task fails when the wait times out
		/// or the subscription ends without the object.
		/// </summary>
		public Task<IDataObject> Load(Guid id, int timeout = 0)
		{
			var objects = _objectsRepository.SubscribeObjects(new[] { id }).Where(o => o.State == DataState.Existed);
			if (timeout > 0)
				objects = objects.Timeout(TimeSpan.FromMilliseconds(timeout));
			return objects.FirstAsync().ToTask();
		}
	}
}

/*
 * Base for the services. It builds the object, person and ID-by-type loaders from the injected
 * repositories and resolves the object types once at construction, so derived services reuse them
 * for the life of the instance.
 */
using Welletec.Pilot.Bim.SDK;
using Welletec.Pilot.SDK;
using BcfApiService.Loaders;

namespace BcfApiService.Services
{
	public abstract class Service
	{
		protected readonly ObjectLoader _objectLoader;
		protected readonly PersonLoader _personLoader;
		protected readonly ObjectIdsByTypeIdLoader _objectIdsLoader;
		protected readonly IType _modelPartType;
		protected readonly IType _remarksFolderType;
		protected readonly IType _modelIssueType;
		protected readonly IType _modelRemarkType;

		protected Service(
			IObjectsRepository objectsRepository,
			ISearchService searchService)
		{
			_objectLoader = new ObjectLoader(objectsRepository);
			_personLoader = new PersonLoader(objectsRepository);
			_objectIdsLoader = new ObjectIdsByTypeIdLoader(searchService);
			_modelPartType = objectsRepository.GetType(TypeNames.ModelPart);
			_remarksFolderType = objectsRepository.GetType(TypeNames.RemarksFolder);
			// These two types are looked up by literal name instead of through TypeNames.
			_modelIssueType = objectsRepository.GetType("bim_modelIssue");
			_modelRemarkType = objectsRepository.GetType("bim_modelRemark");
		}
	}
}

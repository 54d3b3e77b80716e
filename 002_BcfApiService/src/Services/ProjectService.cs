/*
 * Lists and looks up projects, treating each object of the model-part type as a project and
 * exposing its ID in upper case along with its display name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;
using BcfApiService.DTOs;

namespace BcfApiService.Services
{
	public class ProjectService : Service
	{
		public ProjectService(
			IObjectsRepository objectsRepository,
			ISearchService searchService) : base(objectsRepository, searchService)
		{
		}

		public async Task<IEnumerable<ProjectDTO>> GetProjects()
		{
			var projectIds = await _objectIdsLoader.Load(_modelPartType.Id);

			if (!projectIds.Result.Any())
			{
				return new List<ProjectDTO>();
			}
			// All objects are loaded at once and awaited together. The result is ordered by
			// Created, newest first, and returned as a lazy sequence that is enumerated when it is
			// serialized.
			var modelParts = await Task.WhenAll(projectIds.Result.Select(async modelPartId =>
			{
				return await _objectLoader.Load(modelPartId);
			}));

			return modelParts.OrderByDescending(modelPart => modelPart.Created).Select(modelPart =>
			{
				return new ProjectDTO
				{
					ProjectId = modelPart.Id.ToString().ToUpperInvariant(),
					Name = modelPart.DisplayName
				};
			});
		}

		public async Task<ProjectDTO> FindProjectById(Guid id)
		{
			var projectIds = await _objectIdsLoader.Load(_modelPartType.Id);
			// Checking the ID list first means only model-part objects are loaded; any other ID
			// returns null.
			if (!projectIds.Result.Contains(id))
			{
				return null;
			}
			var modelPart = await _objectLoader.Load(id);
			return new ProjectDTO
			{
				ProjectId = modelPart.Id.ToString().ToUpperInvariant(),
				Name = modelPart.DisplayName
			};
		}
	}
}

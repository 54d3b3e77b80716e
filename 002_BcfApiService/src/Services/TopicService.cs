using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;
using BcfApiService.DTOs;

namespace BcfApiService.Services
{
	/// <summary>
	/// Topics are the issues and remarks in the remarks folder of a model part.
	/// </summary>
	public class TopicService : Service
	{
		public TopicService(
			IObjectsRepository objectsRepository,
			ISearchService searchService) : base(objectsRepository, searchService)
		{
		}

		public async Task<IEnumerable<TopicDTO>> GetTopics(Guid projectId)
		{
			var resultList = new List<TopicDTO>();
			// Only ids of model part objects count as projects; any other id gives an empty list,
			// not an error.
			var projectIds = (await _objectIdsLoader.Load(_modelPartType.Id)).Result;
			if (!projectIds.Contains(projectId))
			{
				return resultList;
			}

			var modelPart = await _objectLoader.Load(projectId);
			// TypesByChildren maps child id to type id; only remarks folders are opened, and their
			// issue and remark children are the topics.
			foreach (var folder in modelPart.TypesByChildren.Where(child => child.Value == _remarksFolderType.Id))
			{
				var remarksFolder = await _objectLoader.Load(folder.Key);
				var topicIds = remarksFolder.TypesByChildren
					.Where(child => child.Value == _modelIssueType.Id || child.Value == _modelRemarkType.Id);
				foreach (var topicId in topicIds)
				{
					var topic = await _objectLoader.Load(topicId.Key);
					// The GUID is upper-cased so FindTopicById can compare strings; the date is
					// converted to UTC with three fraction digits.
					resultList.Add(new TopicDTO
					{
						Guid = topic.Id.ToString().ToUpperInvariant(),
						TopicType = topic.Type.Title,
						Title = topic.DisplayName,
						CreationDate = topic.Created.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						CreationAuthor = topic.Creator.Login
					});
				}
			}
			return resultList;
		}

		public async Task<TopicDTO> FindTopicById(Guid projectId, Guid topicId)
		{
			var topics = await GetTopics(projectId);
			// Loads every topic of the project, then compares upper-case texts, so the lookup
			// costs a full listing.
			return topics.FirstOrDefault(topic => topic.Guid == topicId.ToString().ToUpperInvariant());
		}
	}
}

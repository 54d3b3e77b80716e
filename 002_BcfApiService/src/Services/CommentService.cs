/*
 * Reads a topic's comments from the messages of a chat and turns them into comment DTOs. Both
 * public methods first check that the project ID is among the IDs of model-part objects. They also
 * check that the chat loaded for the topic ID reports that same ID, and return an empty result
 * when either check fails. They then load the chat's whole history and keep only text and file
 * messages. An edited message is reported through its newest history entry, so an edited comment
 * is listed under the edit's ID, which FindCommentById also accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;
using BcfApiService.DTOs;
using Welletec.Pilot.SDK.Data;

namespace BcfApiService.Services
{
	public class CommentService : Service
	{
		/// <summary>
		/// Supplies chat and message loading; the object loaders and types come from the base
		/// class.
		/// </summary>
		private readonly IMessagesRepository _messagesRepository;

		public CommentService(
			IObjectsRepository objectsRepository,
			ISearchService searchService,
			IMessagesRepository messagesRepository) : base(objectsRepository, searchService)
		{
			_messagesRepository = messagesRepository;
		}

		public async Task<IEnumerable<CommentDTO>> GetComments(Guid projectId, Guid topicId)
		{
			var resultList = new List<CommentDTO>();

			var projectIds = (await _objectIdsLoader.Load(_modelPartType.Id)).Result;
			if (!projectIds.Contains(projectId))
			{
				return resultList;
			}

			// The topic ID is also the chat ID, so a returned chat whose ID differs is treated as
			// no such topic.
			var chat = await _messagesRepository.LoadChatAsync(topicId);
			if (chat.Id != topicId)
			{
				return resultList;
			}

			// The range from MinValue to MaxValue with a count of Int32.MaxValue asks for the
			// chat's whole history in one call.
			IEnumerable<IChatMessage> messages = await _messagesRepository.LoadMessagesAsync(chat.Id, DateTime.MinValue, DateTime.MaxValue, Int32.MaxValue);
			var comments = messages
				.Where(message => message.Type == MessageType.TextMessage || message.Type == MessageType.File)
				.OrderBy(message => message.ClientDateUtc);
			foreach (var comment in comments)
			{
				var commentCreator = _personLoader.LoadPerson(comment.CreatorId);

				// Example: a comment posted at 10:00 and edited at 10:05 and 10:20 gives the 10:20
				// edit's ID and text, a Date of 10:00 and a ModifiedDate of 10:20; the T and Z in
				// the format string are copied literally into the text.
				if (comment.RelatedMessages.Any(relatedMessage => relatedMessage.Type == MessageType.History))
				{
					// find the latest change of the comment
					var lastVersionMessage = comment.RelatedMessages
						.Where(relatedMessage => relatedMessage.Type == MessageType.History)
						.OrderByDescending(relatedMessage => relatedMessage.ClientDateUtc)
						.First();
					resultList.Add(new CommentDTO
					{
						Guid = lastVersionMessage.Id.ToString().ToUpperInvariant(),
						Date = comment.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						Author = commentCreator.Login,
						Comment = lastVersionMessage.GetData<ITextMessageData>().Text,
						TopicGuid = topicId.ToString().ToUpperInvariant(),
						ModifiedDate = lastVersionMessage.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						ModifiedAuthor = commentCreator.Login
					});
				}
				else
				{
					resultList.Add(new CommentDTO
					{
						Guid = comment.Id.ToString().ToUpperInvariant(),
						Date = comment.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						Author = commentCreator.Login,
						Comment = comment.GetData<ITextMessageData>().Text,
						TopicGuid = topicId.ToString().ToUpperInvariant()
					});
				}
			}
			return resultList;
		}

		public async Task<CommentDTO> FindCommentById(Guid projectId, Guid topicId, Guid commentId)
		{
			var projectIds = (await _objectIdsLoader.Load(_modelPartType.Id)).Result;
			if (!projectIds.Contains(projectId))
			{
				return null;
			}

			var chat = await _messagesRepository.LoadChatAsync(topicId);
			if (chat.Id != topicId)
			{
				return null;
			}

			IEnumerable<IChatMessage> messages = await _messagesRepository.LoadMessagesAsync(chat.Id, DateTime.MinValue, DateTime.MaxValue, Int32.MaxValue);
			messages = messages.Where(message => message.Type == MessageType.TextMessage || message.Type == MessageType.File);
			// Only an original message's ID matches here; an ID taken from an edit falls through
			// to the search below.
			var comment = messages.FirstOrDefault(message => message.Id == commentId);
			if (comment != null)
			{
				var commentCreator = _personLoader.LoadPerson(comment.CreatorId);
				return new CommentDTO
				{
					Guid = comment.Id.ToString().ToUpperInvariant(),
					Date = comment.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
					Author = commentCreator.Login,
					Comment = comment.GetData<ITextMessageData>().Text,
					TopicGuid = topicId.ToString().ToUpperInvariant()
				};
			}
			else
			{
				// Only the newest history entry of each edited comment is compared, so the ID of
				// an older edit finds nothing and the method returns null.
				var lastVersionMessageToFind = messages
					.Where(message => message.RelatedMessages.Any(relatedMessage => relatedMessage.Type == MessageType.History))
					.Select(message => message.RelatedMessages
						.Where(relatedMessage => relatedMessage.Type == MessageType.History)
						.OrderByDescending(relatedMessage => relatedMessage.ClientDateUtc)
						.First())
					.FirstOrDefault(message => message.Id == commentId);
				if (lastVersionMessageToFind != null)
				{
					// RelatedMessageId points the edit back to its original message, which
					// supplies the creation date and the author.
					var originalMessage = messages.First(message => message.Id == lastVersionMessageToFind.RelatedMessageId);
					var commentCreator = _personLoader.LoadPerson(originalMessage.CreatorId);
					return new CommentDTO
					{
						Guid = lastVersionMessageToFind.Id.ToString().ToUpperInvariant(),
						Date = originalMessage.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						Author = commentCreator.Login,
						Comment = lastVersionMessageToFind.GetData<ITextMessageData>().Text,
						TopicGuid = topicId.ToString().ToUpperInvariant(),
						ModifiedDate = lastVersionMessageToFind.ClientDateUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
						ModifiedAuthor = commentCreator.Login
					};
				}
			}

			return null;
		}
	}
}

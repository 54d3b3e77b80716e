/*
 * A plugin that serves projects, topics and comments as JSON over HTTP on port 3001. The
 * composition container calls its constructor with the repositories. The constructor builds the
 * three services, registers one GET route per endpoint and starts the server at once, so requests
 * can arrive as soon as construction ends. Every handler is wrapped by Handle, and Stop shuts the
 * listener down.
 */
using System;
using System.ComponentModel.Composition;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using log4net;
using Welletec.Pilot.SDK;
using Newtonsoft.Json;
using BcfApiService.Services;

namespace BcfApiService
{
	[Export(typeof(IDataPlugin))]
	public class WebService : IDataPlugin
	{
		private readonly WebServer _application;
		private readonly ProjectService _projectService;
		private readonly TopicService _topicService;
		private readonly CommentService _commentService;

		[ImportingConstructor]
		public WebService(
			IObjectsRepository objectsRepository,
			ISearchService searchService,
			IMessagesRepository messagesRepository)
		{
			_application = new WebServer(3001);
			_projectService = new ProjectService(objectsRepository, searchService);
			_topicService = new TopicService(objectsRepository, searchService);
			_commentService = new CommentService(objectsRepository, searchService, messagesRepository);
			_application.GetMethod(Routes.GET_PROJECTS, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				var result = JsonConvert.SerializeObject(await _projectService.GetProjects());
				res.WriteResponse(result);
			}));
			_application.GetMethod(Routes.GET_PROJECT_BY_ID, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				// Splitting the absolute path on '/' leaves an empty string at index 0, so index 4
				// is the fourth path segment. A segment that is not a GUID makes Guid.Parse throw,
				// and Handle turns that into a 500.
				var projectId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[4]);
				var result = await _projectService.FindProjectById(projectId);
				// An unknown project gets an empty JSON object with the default status, not a 404.
				var resultJson = result == null ? JsonConvert.SerializeObject(new { }) : JsonConvert.SerializeObject(result);
				res.WriteResponse(resultJson);
			}));
			_application.GetMethod(Routes.GET_TOPICS, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				var projectId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[4]);
				var topics = await _topicService.GetTopics(projectId);
				var json = JsonConvert.SerializeObject(topics);
				res.WriteResponse(json);
			}));
			_application.GetMethod(Routes.GET_TOPIC_BY_ID, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				var projectId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[4]);
				// Index 6 is the sixth path segment, which the route pattern must place after the
				// project ID.
				var topicId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[6]);
				var result = await _topicService.FindTopicById(projectId, topicId);
				var resultJson = result == null ? JsonConvert.SerializeObject(new { }) : JsonConvert.SerializeObject(result);
				res.WriteResponse(resultJson);
			}));
			_application.GetMethod(Routes.GET_COMMENTS, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				var projectId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[4]);
				var topicId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[6]);
				var comments = await _commentService.GetComments(projectId, topicId);
				var json = JsonConvert.SerializeObject(comments);
				res.WriteResponse(json);
			}));
			_application.GetMethod(Routes.GET_COMMENT_BY_ID, Handle(async (req, res) =>
			{
				res.SetMIMEtype("application/json");
				var projectId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[4]);
				var topicId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[6]);
				// The comment ID may be an original message ID or the latest edit ID that the
				// comment list reports.
				var commentId = Guid.Parse(req.GetUrlAbsolutePath().Split('/')[8]);
				var result = await _commentService.FindCommentById(projectId, topicId, commentId);
				var resultJson = result == null ? JsonConvert.SerializeObject(new { }) : JsonConvert.SerializeObject(result);
				res.WriteResponse(resultJson);
			}));
			_application.Start();
		}

		public void Stop()
		{
			_application.Stop();
		}

		/// <summary>
		/// The web server runs a handler as a plain action, so a failure of the async handler is
		/// caught here and answered with 500 instead of ending the process.
		/// </summary>
		private static Action<WebServerRequest, WebServerResponse> Handle(Func<WebServerRequest, WebServerResponse, Task> handler)
		{
			// Exceptions thrown before the handler's first await, as well as those thrown after
			// it, come out through this await and reach the catch.
			return async (req, res) =>
			{
				try
				{
					await handler(req, res);
				}
				catch (Exception ex)
				{
					LogManager.GetLogger(typeof(WebService)).Error(ex);
					res.SetStatusCodeAndDescription((int)HttpStatusCode.InternalServerError, "Internal Server Error");
				}
			};
		}
	}
}

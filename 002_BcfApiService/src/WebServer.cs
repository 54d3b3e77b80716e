/*
 * Wraps HttpListener in a small router. Handlers are registered per HTTP method against a path
 * regex, and Start accepts requests in a background loop and runs each one on a thread-pool work
 * item. The request and response wrappers expose only what handlers need: the path, query values,
 * content type, body writing and status codes. Only GET and POST are routed; other methods get 501
 * and unmatched paths get 404.
 */
using System;
using System.Threading;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using log4net;

namespace BcfApiService
{
	public class WebServerMethod
	{
		/// <summary>
		/// These values index the two-slot route array, so adding a third method needs a larger
		/// array.
		/// </summary>
		public static int GET = 0;
		public static int POST = 1;
	}
	public class WebServerResponse
	{
		private HttpListenerResponse _response;

		public WebServerResponse(HttpListenerContext context)
		{
			_response = context.Response;
		}

		/// <summary>
		/// Sends the body as UTF-8 with its exact length and the default status. Headers such as
		/// the content type must be set before this call, because writing starts the response. The
		/// stream is closed even on failure, which ends the response.
		/// </summary>
		public void WriteResponse(string message)
		{
			try
			{
				var streamBytes = Encoding.UTF8.GetBytes(message);
				_response.ContentLength64 = streamBytes.Length;
				_response.OutputStream.Write(streamBytes, 0, streamBytes.Length);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(typeof(WebServerResponse)).Error(ex);
			}
			finally
			{
				_response.OutputStream.Close();
			}
		}
		public void SetStatusCodeAndDescription(int statusCode, string description)
		{
			try
			{
				_response.StatusCode = statusCode;
				_response.StatusDescription = description;
				// Closing here sends the status with an empty body, so this call ends the response
				// and nothing can be written after it.
				_response.Close();
			}
			catch (ObjectDisposedException ex)
			{
				// The listener has answered the request itself (411 for a PUT or POST without a length).
				LogManager.GetLogger(typeof(WebServerResponse)).Error(ex);
			}
		}

		public void SetMIMEtype(string MIMEtype)
		{
			_response.ContentType = MIMEtype;
		}
	}
	public class WebServerRequest
	{
		private HttpListenerRequest _request;

		public WebServerRequest(HttpListenerContext context)
		{
			_request = context.Request;
		}

		public string GetQueryStringParameter(string key)
		{
			// The key comparison is exact, and a key that is absent yields null.
			return Array.Exists(_request.QueryString.AllKeys, e => e == key) ? _request.QueryString[key] : null;
		}

		public string GetUrlAbsolutePath()
		{
			return _request.Url.AbsolutePath;
		}
	}
	public class WebServer
	{
		private readonly string _prefix;
		private HttpListener _listener = new HttpListener();

		/// <summary>
		/// Holds one route table per WebServerMethod index, each created on its first registration.
		/// </summary>
		private Dictionary<Regex, Action<WebServerRequest, WebServerResponse>>[] _actionRoutes
			= new Dictionary<Regex, Action<WebServerRequest, WebServerResponse>>[2];

		public WebServer() : this(8080)
		{
		}
		public WebServer(int port)
		{
			// Only requests to localhost on the given port are accepted.
			_prefix = $"http://localhost:{port}/";
			_listener.Prefixes.Add(_prefix);
		}

		public void GetMethod(Regex path, Action<WebServerRequest, WebServerResponse> method)
		{
			AddRoute(WebServerMethod.GET, path, method);
		}

		public void PostMethod(Regex url, Action<WebServerRequest, WebServerResponse> method)
		{
			AddRoute(WebServerMethod.POST, url, method);
		}

		public void Start()
		{
			_listener.Start();
			ThreadPool.QueueUserWorkItem((o) =>
			{
				try
				{
					// GetContext blocks until a request arrives, and each context goes to its own
					// work item so the loop can accept the next request at once. After Stop, the
					// pending call fails, and that exception, logged below, ends the loop.
					while (_listener.IsListening)
					{
						ThreadPool.QueueUserWorkItem((context) =>
						{
							var httpContext = context as HttpListenerContext;
							Action<WebServerRequest, WebServerResponse> action = null;
							switch (httpContext.Request.HttpMethod)
							{
								case "GET":
									action = FindRoute(WebServerMethod.GET, httpContext.Request.Url.AbsolutePath);
									break;
								case "POST":
									action = FindRoute(WebServerMethod.POST, httpContext.Request.Url.AbsolutePath);
									break;
								default:
									action = MethodNotImplemented;
									break;
							}
							action.Invoke(new WebServerRequest(httpContext), new WebServerResponse(httpContext));
						}, _listener.GetContext());
					}
				}
				catch (Exception ex)
				{
					LogManager.GetLogger(typeof(WebServerResponse)).Error(ex);
				}
			});
		}

		public void Stop()
		{
			_listener.Stop();
			_listener.Close();
		}

		private void AddRoute(int httpMethod, Regex route, Action<WebServerRequest, WebServerResponse> method)
		{
			if (_actionRoutes[httpMethod] == null)
				_actionRoutes[httpMethod] = new Dictionary<Regex, Action<WebServerRequest, WebServerResponse>>();

			// Dictionary.Add throws if the same Regex object is registered twice for a method;
			// separate Regex objects with equal patterns count as distinct keys.
			_actionRoutes[httpMethod].Add(route, method);
		}

		private Action<WebServerRequest, WebServerResponse> FindRoute(int httpMethod, string uri)
		{
			var routes = _actionRoutes[httpMethod];
			if (routes == null) return NotFoundResponse;
			// The first key in enumeration order whose pattern matches anywhere in the path wins,
			// unless the pattern is anchored.
			foreach (var route in routes.Keys)
			{
				if (route.IsMatch(uri)) return routes[route];
			}
			return NotFoundResponse;
		}

		private static void NotFoundResponse(WebServerRequest request, WebServerResponse response)
		{
			response.SetStatusCodeAndDescription((int)HttpStatusCode.NotFound, "Not Found");
		}

		private static void MethodNotImplemented(WebServerRequest request, WebServerResponse response)
		{
			response.SetStatusCodeAndDescription((int)HttpStatusCode.NotImplemented, "Not Implemented");
		}
	}
}

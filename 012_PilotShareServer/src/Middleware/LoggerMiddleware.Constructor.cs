using Microsoft.AspNetCore.Http;

namespace PilotShare.Server.Middleware
{
    public sealed partial class LoggerMiddleware
    {
        private readonly RequestDelegate _next;

        /// <summary>
        /// next is the rest of the pipeline after this middleware.
        /// </summary>
        public LoggerMiddleware(RequestDelegate next)
        {
            _next = next;
        }
    }
}

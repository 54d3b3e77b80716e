using Microsoft.AspNetCore.Http;

namespace PilotShare.Server.Middleware
{
    public sealed partial class ExceptionHandlerMiddleware
    {
        private readonly RequestDelegate _next;

        /// <summary>
        /// next is the rest of the pipeline after this middleware.
        /// </summary>
        public ExceptionHandlerMiddleware(RequestDelegate next)
        {
            _next = next;
        }
    }
}

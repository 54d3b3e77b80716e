/*
 * Passes each request on and rethrows any exception unchanged, so the exception handler registered
 * before it still receives it.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace PilotShare.Server.Middleware
{
    public sealed partial class LoggerMiddleware
    {
        public async Task Invoke(HttpContext context)
        {
            try
            {
                await _next(context);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

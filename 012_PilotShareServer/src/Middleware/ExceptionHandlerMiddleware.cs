/*
 * Turns any exception thrown further down the pipeline into a JSON ErrorDto body with status 500.
 * The extension method below registers the middleware, and Startup places it after routing so that
 * controller exceptions reach it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace PilotShare.Server.Middleware
{
    public sealed partial class ExceptionHandlerMiddleware
    {
        public async Task Invoke(HttpContext context)
        {
            try
            {
                await _next(context);
            }
            catch (Exception ex)
            {
                var response = context.Response;
                response.ContentType = "application/json";
                response.StatusCode = StatusCodes.Status500InternalServerError;

                var message = "";
                
                // ArgumentNullException gets a fixed message, and every other exception passes its
                // own Message to the client.
                if (ex is ArgumentNullException)
                {
                    message = "Отсутствуют данные в запросе";
                }
                else
                {
                    message = ex.Message;
                }

                // Code repeats the status just set, so the body always reads 500.
                var error = new ErrorDto { Code = response.StatusCode, Message = message };
                var result = JsonSerializer.Serialize(error);

                await response.WriteAsync(result);
            }
        }
    }

    public static class ExceptionHandlerMiddlewareExtensions
    {
        public static IApplicationBuilder UseExceptionHandlerMiddleware(
            this IApplicationBuilder builder
        )
        {
            return builder.UseMiddleware<ExceptionHandlerMiddleware>();
        }
    }

    public class ErrorDto
    {
        public int Code { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// ToString yields the same JSON shape as the body written above.
        /// </summary>
        public override string ToString() => JsonSerializer.Serialize(this);
    }
}

/*
 * Registers MVC, settings, and the link and file services, then builds the request pipeline. The
 * pipeline covers error handling, 404 redirects, a one-time culture and localized-string setup,
 * HTTPS, static files, routing, and the JSON exception middleware in front of controller
 * endpoints.
 */
using System.Globalization;
using System.Resources;
using NLog.Extensions.Logging;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using PilotShare.Server.Middleware;
using PilotShare.Server.Models;
using Microsoft.Extensions.Options;
using NLog;
using Polly;
using Polly.Extensions.Http;
using System;
using System.Net.Http;
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.Server.Api.Contracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Localization;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using PilotShare.Core;

namespace PilotShare.Server
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        // For more information on how to configure your application, visit
        // https://go.microsoft.com/fwlink/?LinkID=398940
        public void ConfigureServices(IServiceCollection services)
        {
            // Newtonsoft.Json binds request bodies such as FileDownloadData.
            services.AddControllersWithViews().AddNewtonsoftJson();
            services.Configure<AuthSettings>(
              Configuration.GetSection(nameof(AuthSettings)));
            services.Configure<AppSettings>(
              Configuration.GetSection(nameof(AppSettings)));
            // RemoteServices holds no state; each of its calls makes a new connection.
            services.AddTransient<IRemoteServices, RemoteServices>();
            // A typed HttpClient registration makes IServerVersionInfoService resolvable with an
            // injected HttpClient.
            services.AddHttpClient<IServerVersionInfoService, ServerVersionInfoService>();

            // These singletons are shared by all requests; the classes keep no instance fields and
            // open their resources per call.
            services.AddSingleton<IFileLoaderService, FileLoaderService>();
            services.AddSingleton<IFileLoader, FileLoader>();
            services.AddSingleton<ILinkStateProvider, LinkStateProvider>();

        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, ILoggerFactory loggerFactory)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                // In production, exceptions from middleware ahead of the JSON handler re-execute
                // /error, which HomeController.Error renders.
                app.UseExceptionHandler("/error");
                // The default HSTS value is 30 days. You may want to change this for production scenarios, see https://aka.ms/aspnetcore-hsts.
                app.UseHsts();
            }

            // Only a 404 is redirected, to /error404 as a temporary redirect; other status codes
            // get no body from this handler.
            app.UseStatusCodePages(async context =>
            {
                if (context.HttpContext.Response.StatusCode == 404)
                {
                    context.HttpContext.Response.Redirect("/error404", false);
                }
            });

            // Lang defaults to en when the key is absent.
            var language = Configuration["Lang"] ?? "en";
            CultureInfo.CurrentCulture = new CultureInfo(language);
            CultureInfo.CurrentUICulture = CultureInfo.CurrentCulture;
            // GetString uses the CurrentUICulture set above, so the three strings are read once in
            // that language and kept in Constants for the life of the process.
            var resourceManager = new ResourceManager(typeof(Localize));
            Constants.LocalizeTitle = resourceManager.GetString("Title");
            Constants.LocalizeVersion = resourceManager.GetString("Version");
            Constants.LocalizeDownloadFile = resourceManager.GetString("DownloadFile");
         

            app.UseHttpsRedirection();
            app.UseStaticFiles();


            app.UseRouting();


            app.UseAuthorization();
            // Placed after routing, it catches controller exceptions itself, so those exceptions
            // do not reach the outer /error handler.
            app.UseExceptionHandlerMiddleware();
            // Sits inside the JSON handler and rethrows, so it does not change what clients see.
            app.UseMiddleware<LoggerMiddleware>();
            app.UseEndpoints(endpoints =>
            {
                // Actions without attribute routes, such as Home.Index and Privacy, are reached
                // through this pattern, so / lands on Home.Index.
                endpoints.MapControllerRoute(
                    name: "default",
                    pattern: "{controller=Home}/{action=Index}/{id?}");
            });
        }
    }
}

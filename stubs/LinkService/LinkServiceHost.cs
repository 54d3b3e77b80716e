// Stand-in for the link service that the share server asks at
// http://localhost:5000/api/managelinks/get: answers with the ids of the link definitions in the
// stand-in database, the objects whose actual file snapshot holds the link definition file.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Welletec.Pilot.Server.Api.Shares;
using Welletec.Pilot.StandIn;

namespace LinkService
{
    public static class LinkServiceHost
    {
        public const string Url = "http://localhost:5000";

        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(Url);
            var app = builder.Build();
            app.MapPost("/api/managelinks/get", () => PilotDatabase.Open().Objects
                .Where(o => o.ActualFileSnapshot.Files.Any(f =>
                    string.Equals(f.Name, FileProvider.LinkFileName, StringComparison.OrdinalIgnoreCase)))
                .Select(o => o.Id));
            return app;
        }
    }
}

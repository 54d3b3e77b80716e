/*
 * Starts the web host: it creates the vendor temp folder and configures NLog from NLog.config. It
 * then builds and runs the host with Startup, logging a fatal error and rethrowing if startup or
 * the run fails.
 */
using System.IO;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NLog.Web;
using PilotShare.Server.Models;

namespace PilotShare.Server
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // FileLoaderService passes this folder to each file stream, so it must exist before
            // any request arrives.
            var path = DirectoryProvider.GetVendorTempDirectory();
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            var logger = NLog.Web.NLogBuilder.ConfigureNLog("NLog.config").GetCurrentClassLogger();

            try
            {
                logger.Debug("Service start");
                CreateHostBuilder(args).Build().Run();
            }
            catch (System.Exception exception)
            {
                logger.Fatal(exception, "Stopped program because of exception");
                throw;
            }
            finally
            {
                // Flushes NLog targets whether the host stops normally or through an exception.
                NLog.LogManager.Shutdown();
            }
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder => { webBuilder.UseStartup<Startup>(); })
                .ConfigureLogging(logging =>
                {
                    // The default providers are removed so that log output goes only through NLog.
                    logging.ClearProviders();
                })
                .UseNLog();
    }
}

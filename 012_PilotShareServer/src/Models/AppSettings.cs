/*
 * Bound from the AppSettings configuration section in Startup; holds a cache directory path.
 */
namespace PilotShare.Server.Models
{
    public class AppSettings
    {
        public string CacheDirectory { get; set; }
    }
}

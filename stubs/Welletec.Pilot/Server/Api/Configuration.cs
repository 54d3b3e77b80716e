// Stand-in for the maker's settings of an HTTP client of Pilot-Server: where it connects and as whom.
namespace Welletec.Pilot.Server.Api
{
    public class Configuration
    {
        public string Url { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}

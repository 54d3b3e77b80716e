// Stand-in for the maker's sign-in credentials of Pilot-Server's remote API.
namespace Welletec.Pilot.Server.Api.Contracts
{
    public class Credentials
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}

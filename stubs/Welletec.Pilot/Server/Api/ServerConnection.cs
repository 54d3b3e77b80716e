// Stand-in for the maker's connection to Pilot-Server. It dials neither host nor port: it signs
// in against the stand-in database.
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public class ServerConnection
    {
        internal PilotDatabase Database { get; private set; }

        public ServerConnection(string host, int port)
        {
        }

        /// <summary>The signed-in person; null when the login or the password is wrong.</summary>
        public DPerson TryConnect(string login, string password, string appName)
        {
            var database = PilotDatabase.Open();
            if (database.Authenticate(login, password) == null)
                return null;
            Database = database;
            return new DPerson();
        }
    }
}

// Stand-in for the maker's factory of custom server contracts. The server side of 005's chat
// contract is served here from the stand-in database's chat (see StandIn/ChatServer.cs).
using System;
using ServerApiFactory.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public static class ConnectionFactory
    {
        /// <summary>The contract T on the client's signed-in connection; the callback receives what the server pushes.</summary>
        public static T GetClient<T>(HttpPilotClient client, object callback) where T : class
        {
            var person = client.SignedIn();
            return new ChatServer(client.Database, person, callback as ICustomServerCallback) as T
                ?? throw new NotSupportedException($"Pilot-Server serves no contract {typeof(T).Name}");
        }
    }
}
